/*
 * Carries a request to add a medication in an encounter context and checks it before use. The
 * constructor starts Transactions as an empty list and Quantity at 1. InternalValidate then
 * applies three rules. A Local order allocated now must have allocations that add up to the
 * ordered quantity. When no new encounter is created, an existing note must be named. A non-custom
 * order without a favorite must carry the identifier its MedicationType needs. Errors accumulate
 * in ValidationErrors, so one call reports every failed rule.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Inventory;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class AddMedArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        public AddMedArg()
        {
            // Transactions has only a getter, so this list is the one callers add allocations to;
            // it starts empty.
            Transactions = new List<LITransDispenseArg>();

            // Quantity defaults to 1, so a Local order left with no allocations sums to 0 and
            // fails the allocation check unless AllocateLater is set.
            Quantity = 1;
        }

        protected override bool InternalValidate()
        {
            // The base call's return value is ignored; the result below comes from the count of
            // ValidationErrors, so anything already in that list still makes validation fail.
            base.InternalValidate();

            // Only Local orders allocated now are checked. For example, Quantity 3 with
            // allocations of 1 and 2 passes, while 1 and 1 adds an error. A null MedicationType
            // skips this rule.
            if (!AllocateLater && MedicationType == SelveMex.Common.BLL.MedicationType.Local)
            {
                if (Quantity != Transactions.Sum(t => t.Quantity))
                {
                    ValidationErrors.Add(new BaseValidationError("Quantity allocated does not equal quantity ordered."));
                }
            }

            // Without a new encounter, the request must identify an existing note by both its id
            // and a non-blank row version; each missing value adds its own error.
            if (!CreateNewEncounter)
            {
                if (EncounterNoteId == null)
                {
                    ValidationErrors.Add(new RequiredPropertyError(typeof(AddMedArg), nameof(this.EncounterNoteId)));
                }
                if (String.IsNullOrWhiteSpace(EncounterNoteRowVersion))
                {
                    ValidationErrors.Add(new RequiredPropertyError(typeof(AddMedArg), nameof(this.EncounterNoteRowVersion)));
                }
            }

            if (MedicationFavoriteId == null)
            {
                // !Custom is a lifted bool?, so a null Custom gives null, which ?? true turns into
                // true: these checks run when Custom is null or false and are skipped only when
                // Custom is true.
                if (!Custom ?? true)
                {
                    // InOffice accepts either identifier, Local needs ClinicalCodeId and Primary
                    // needs Medid; the last two errors name MedicationBLL properties rather than
                    // this class.
                    if (MedicationType == SelveMex.Common.BLL.MedicationType.InOffice && ClinicalCodeId == null && Medid == null)
                    {
                        ValidationErrors.Add(new BaseValidationError("Either ClinicalCodeId or MedId must have a value."));
                    }
                    if (MedicationType == SelveMex.Common.BLL.MedicationType.Local && ClinicalCodeId == null)
                    {
                        ValidationErrors.Add(new RequiredPropertyError(typeof(MedicationBLL), nameof(MedicationBLL.ClinicalCodeId)));
                    }
                    if (MedicationType == SelveMex.Common.BLL.MedicationType.Primary && Medid == null)
                    {
                        ValidationErrors.Add(new RequiredPropertyError(typeof(MedicationBLL), nameof(MedicationBLL.Medid)));
                    }
                }
            }
            return ValidationErrors.Count == 0;
        }

        [PropertyDescription(Label = "Create Encounter")]
        public bool CreateNewEncounter { get; set; }

        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        public decimal Quantity { get; set; }
        public string QuantityUnits { get; set; }
        public int Refills { get; set; }
        public string Sig { get; set; }
        public string InternalNote { get; set; }
        public int? ClinicalCodeId { get; set; }
        public int? Medid { get; set; }
        public bool? Custom { get; set; }
        public CompoundType? CompoundType { get; set; }
        public string Description { get; set; }

        public int PatientId { get; set; }
        public string RxNumber { get; set; }
        public int? DaysSupply { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime? StopDate { get; set; }
        public DateTime? ExpirationDate { get; set; }

        public int? PrescribingProviderId { get; set; }
        public int? SupervisingProviderId { get; set; }

        public IList<LITransDispenseArg> Transactions { get; }

        public string DurContents { get; set; }
        public string OverrideDURReason { get; set; }

        public bool? Prn { get; set; }
        public bool? DispenseAsWritten { get; set; }
        public string PriorAuth { get; set; }
        public int? OutsideProviderId { get; set; }
        public string SpecialInstructions { get; set; }
        public int? OutsidePharmacyId { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public string Credential { get; set; }
        [PropertyDescription(Label = "Medication Type", Required = true)]
        public MedicationType? MedicationType { get; set; }
        public int? InterfaceId { get; set; }
        public bool? Billable { get; set; }
        public bool? ShowOnStatement { get; set; }
        public bool? IsRenewal { get; set; }
        public bool AllocateLater { get; set; }
        [PropertyDescription(Label = "Mark As Dispensed")]
        public bool MarkAsDispensed { get; set; }
        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }
        public int? MedicationFavoriteId { get; set; }
        public int? DradaraRegistrationId { get; set; }
        public int? DradaraRenewalId { get; set; }
        public string ClientNotificationToken { get; set; }
        public string PrescriptionNumber { get; set; }
    }
}
