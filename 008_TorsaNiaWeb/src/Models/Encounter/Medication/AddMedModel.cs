/*
 * Carries a request to add a medication to an encounter and turns it into a business-layer
 * AddMedArg. CreateAddMedArg reads most prescription fields from the nested Medication model and
 * the rest from this model's own properties. It then branches on medication type: inventory
 * medications get lot dispense transactions unless allocation is deferred, and every other type
 * gets the interface id instead. InternalValidate validates the nested Medication and merges its
 * errors into this model's list. Validation should run before the builder, because the builder
 * reads several nullable values with .Value.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class AddMedModel : ModelBase
    {
        /// <summary>
        /// Both the nested medication and the lot list are created here, so the builder and
        /// validator can read them without null checks when a client sends neither.
        /// </summary>
        public AddMedModel()
        {
            Medication = new MedicationModel();
            LotAllocations = new List<LotAllocationModel>();
        }

        [PropertyDescription(Label = "Encounter Note Id")]
        public Nullable<int> EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [TypeScriptCodeGenReference("Medication", "./medication")]
        [PropertyDescription(Label = "Medication")]
        public MedicationModel Medication { get; set; }

        [TypeScriptCodeGenReference("LotAllocation", "./medication")]
        [PropertyDescription(Label = "LotAllocations")]
        public List<LotAllocationModel> LotAllocations { get; set; }

        [PropertyDescription(Label = "Credential", Hint = "Password or PIN")]
        public string Credential { get; set; }

        [PropertyDescription(Label = "Rx Number")]
        public string RxNumber { get; set; }

        [PropertyDescription(Label = "Allocate Later")]
        public bool AllocateLater { get; set; }

        [PropertyDescription(Label = "DUR Confirmation Reason")]
        public string DURConfirmationReason { get; set; }
        [PropertyDescription(Label = "DUR Contents")]
        public string DURContents { get; set; }

        [PropertyDescription(Label = "PRN")]
        public Nullable<bool> Prn { get; set; }

        [PropertyDescription(Label = "DAW")]
        public Nullable<bool> DispenseAsWritten { get; set; }

        [PropertyDescription(Label = "Create New Encounter")]
        public bool CreateNewEncounter { get; set; }

        [PropertyDescription(Label = "Is Renewal")]
        public Nullable<bool> IsRenewal { get; set; }


        [PropertyDescription(Label = "Mark As Dispensed")]
        public bool MarkAsDispensed { get; set; }

        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }

        [PropertyDescription(Label = "Med Favorite Id")]
        public Nullable<int> MedicationFavoriteId { get; set; }

        [PropertyDescription(Label = "Interface Id")]
        public Nullable<int> InterfaceId { get; set; }

        [PropertyDescription(Label = "ClientNotificationToken")]
        public string ClientNotificationToken { get; set; }

        [PropertyDescription(Label = "Dradara Renewal Id", Hint = "Id of Dradara renewal object that is the source of this medication.")]
        public Nullable<int> DradaraRenewalId { get; set; }

        [PropertyDescription(Label = "Prescription Number")]
        public string PrescriptionNumber { get; set; }

        /// <summary>
        /// Builds the argument by direct copying. PatientId, Quantity and StartDate on Medication
        /// are read through .Value, so if any of them is null this throws InvalidOperationException
        /// before an argument is returned. Refills defaults to 0 when unset, so a null Refills
        /// becomes 0 refills.
        /// </summary>
        public AddMedArg CreateAddMedArg()
        {
            var dispArg = new AddMedArg();
            dispArg.EncounterNoteId = EncounterNoteId;
            dispArg.EncounterNoteRowVersion = EncounterNoteRowVersion;
            dispArg.PatientId = Medication.PatientId.Value;
            dispArg.InternalNote = Medication.InternalNote;
            dispArg.Quantity = Medication.Quantity.Value;
            dispArg.QuantityUnits = Medication.QuantityUnits;
            dispArg.Refills = Medication.Refills ?? 0;
            dispArg.Sig = Medication.Sig;
            dispArg.PrescribingProviderId = Medication.PrescribingProviderId;
            dispArg.SupervisingProviderId = Medication.SupervisingProviderId;
            dispArg.RxNumber = RxNumber;
            dispArg.ClinicalCodeId = Medication.ClinicalCodeId;
            dispArg.Medid = Medication.Medid;
            dispArg.DaysSupply = Medication.DaysSupply;
            dispArg.StartDate = Medication.StartDate.Value;
            dispArg.StopDate = Medication.StopDate;
            dispArg.ExpirationDate = Medication.ExpirationDate;
            dispArg.EffectiveDate = Medication.EffectiveDate;
            dispArg.Prn = Medication.Prn;
            dispArg.DispenseAsWritten = Medication.DispenseAsWritten;
            dispArg.PriorAuth = Medication.PriorAuth;
            dispArg.OutsideProviderId = Medication.OutsideProviderId;
            dispArg.SpecialInstructions = Medication.SpecialInstructions;
            dispArg.OutsidePharmacyId = Medication.OutsidePharmacyId;
            dispArg.Credential = Credential;
            dispArg.MedicationType = Medication.MedicationType;
            dispArg.ShowOnStatement = Medication.ShowOnStatement;
            dispArg.Billable = Medication.Billable;
            dispArg.IsRenewal = IsRenewal;
            dispArg.MarkAsDispensed = MarkAsDispensed;
            dispArg.MedicationFavoriteId = MedicationFavoriteId;
            dispArg.Custom = Medication.Custom;
            dispArg.Description = Medication.Description;
            dispArg.CompoundType = Medication.CompoundType;
            dispArg.DradaraRegistrationId = Medication.DradaraRegistrationId;
            dispArg.DradaraRenewalId = DradaraRenewalId;

            // Only inventory medications carry lot data. For every other type the lot list and
            // AllocateLater are ignored, and the medication's InterfaceId is passed instead.
            if (Medication.MedicationType == MedicationType.Inventory)
            {
                if (!AllocateLater)
                {
                    // Lines whose allocated quantity is zero, negative or null are dropped. For
                    // example, lot 7 with 0 and lot 9 with 2.5 give a single transaction, for lot
                    // 9 with 2.5. A kept line with a null LotId throws on .Value.
                    LotAllocations.Where(t => t.QtyAllocated > 0)
                        .ForEach(t => dispArg.Transactions.Add(new LITransDispenseArg(t.LotId.Value, t.QtyAllocated.Value)));
                }
                // Set whether or not transactions were added, so an empty transaction list arrives
                // together with the flag that accounts for it.
                dispArg.AllocateLater = AllocateLater;
            }
            else
            {
                dispArg.InterfaceId = Medication.InterfaceId;
            }
            // The top-level DURContents and DURConfirmationReason are what get sent. The
            // DURConfirmationReason on the nested Medication model is not read here.
            dispArg.DurContents = DURContents;
            dispArg.OverrideDURReason = DURConfirmationReason;
            dispArg.CreateNewEncounter = CreateNewEncounter;
            dispArg.ActionGuid = ActionGuid;

            dispArg.ClientNotificationToken = ClientNotificationToken;
            dispArg.PrescriptionNumber = PrescriptionNumber;
            return dispArg;
        }

        /// <summary>
        /// The result counts every entry in ValidationErrors, including any the base check added,
        /// not only those merged from Medication. The base method's own return value is not used.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();
            Medication.Validate();

            // Errors the nested model reports against its EncounterId property are skipped, so an
            // add request can pass without the medication carrying an encounter id. Every other
            // error is copied, including errors that are not tied to a property.
            Medication.ValidationErrors.ForEach(v =>
            {
                if (v is PropertyValidationError && (v as PropertyValidationError).PropertyName == "EncounterId")
                    return;
                ValidationErrors.Add(v);
            });

            return ValidationErrors.Count == 0;
        }
    }
}
