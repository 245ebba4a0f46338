/*
 * Carries a lab order to be added to, or updated on, an encounter note. The PropertyDescription
 * attributes mark which fields are required. InternalValidate then uses IsNew and
 * UpdateEncounterNote to remove some of the required-field errors the base produced.
 * ToAddUpdateLabArg copies the values into an AddUpdateLabArg, renaming several fields along the
 * way.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Lab;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Encounter.Lab
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddUpdateLabModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Lab Id", Required = true)]
        public int? LabId { get; set; }

        [PropertyDescription(Label = "In Local Inventory")]
        public bool? IncludedInLocalInventory { get; set; }

        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Encounter Id")]
        public int? EncounterId { get; set; }

        [PropertyDescription(Label = "Request Status", Required = true)]
        public LabRequestStatus? RequestStatus { get; set; }

        [PropertyDescription(Label = "Fasting")]
        public bool? Fasting { get; set; }

        [PropertyDescription(Label = "Sample Volume")]
        public decimal? SampleVolume { get; set; }

        [PropertyDescription(Label = "Collected Location")]
        public string CollectedLocation { get; set; }

        [PropertyDescription(Label = "Specimen Type")]
        public string SpecimenType { get; set; }

        [PropertyDescription(Label = "Body Site")]
        public string BodySite { get; set; }

        [PropertyDescription(Label = "Container")]
        public string Container { get; set; }

        [PropertyDescription(Label = "Storage")]
        public string Storage { get; set; }

        [PropertyDescription(Label = "Ordering Provider")]
        public int? OrderingProviderId { get; set; }

        [PropertyDescription(Label = "Outside Provider")]
        public int? OutsideProviderId { get; set; }

        [PropertyDescription(Label = "Billable")]
        public BillStatus? BillStatus { get; set; }

        [PropertyDescription(Label = "Show On Statement")]
        public bool? ShowOnStatement { get; set; }

        [PropertyDescription(Label = "Test Date", Required = true)]
        public DateTime? TestDate { get; set; }

        [PropertyDescription(Label = "Date Collected")]
        public DateTime? DateCollected { get; set; }

        [PropertyDescription(Label = "Collected By")]
        public string CollectedBy { get; set; }

        [PropertyDescription(Label = "Date Performed")]
        public DateTime? DatePerformed { get; set; }

        [PropertyDescription(Label = "Performed By")]
        public string PerformedBy { get; set; }

        [PropertyDescription(Label = "Date Certified")]
        public DateTime? DateCertified { get; set; }

        [PropertyDescription(Label = "Certified By")]
        public string CertifiedBy { get; set; }

        [PropertyDescription(Label = "Standing Order")]
        public bool? StandingOrder { get; set; }

        [PropertyDescription(Label = "Start Date")]
        public DateTime? StartDate { get; set; }

        [PropertyDescription(Label = "Stop Date")]
        public DateTime? StopDate { get; set; }

        [PropertyDescription(Label = "Frequency")]
        public int? Frequency { get; set; }

        /// <summary>
        /// Starts as an empty list, so ToAddUpdateLabArg can iterate it as long as no caller
        /// replaces it with null.
        /// </summary>
        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();

        [PropertyDescription(Label = "Order Note")]
        public string OrderNote { get; set; }

        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }

        /// <summary>
        /// This flag has no PropertyDescription. It only steers which errors InternalValidate
        /// removes, and it is not copied into the arg.
        /// </summary>
        public bool IsNew { get; set; }

        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }

        protected override bool InternalValidate()
        {
            // The base result is ignored. The errors it leaves in ValidationErrors are pruned
            // below and then counted.
            base.InternalValidate();

            // A new lab is accepted without LabId and RowVersion. For each of these properties,
            // only the first matching property error is removed, and if there is none the null
            // check skips the removal.
            if (IsNew)
            {
                var labIdError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && (v as PropertyValidationError).PropertyName == "LabId");
                if (labIdError != null)
                    ValidationErrors.Remove(labIdError);

                var rowVersionError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && (v as PropertyValidationError).PropertyName == "RowVersion");
                if (rowVersionError != null)
                    ValidationErrors.Remove(rowVersionError);
            }

            // For an existing lab whose UpdateEncounterNote is false or null, the note id and note
            // row version are no longer required. For example, IsNew false with
            // UpdateEncounterNote null gives GetValueOrDefault() false, so both errors are
            // dropped. A new lab keeps both requirements in every case.
            if (!IsNew)
            {
                if (!UpdateEncounterNote.GetValueOrDefault())
                {
                    var encounterNoteIdError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && (v as PropertyValidationError).PropertyName == "EncounterNoteId");
                    if (encounterNoteIdError != null)
                        ValidationErrors.Remove(encounterNoteIdError);

                    var encounterNoteRowVersion = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && (v as PropertyValidationError).PropertyName == "EncounterNoteRowVersion");
                    if (encounterNoteRowVersion != null)
                        ValidationErrors.Remove(encounterNoteRowVersion);
                }
            }

            // True only if no error survives the pruning above.
            return ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Builds the business argument field by field. DateCollected, DatePerformed and
        /// DateCertified become CollectedDate, PerformedDate and CertifiedDate, and OrderNote
        /// becomes Note. A null UpdateEncounterNote becomes false.
        /// </summary>
        public AddUpdateLabArg ToAddUpdateLabArg()
        {
            var arg = new AddUpdateLabArg()
            {
                EncounterId = EncounterId,
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                LabId = LabId,
                ClinicalCodeId = ClinicalCodeId,
                RowVersion = RowVersion,
                RequestStatus = RequestStatus,
                Fasting = Fasting,
                SampleVolume = SampleVolume,
                CollectedLocation = CollectedLocation,
                SpecimenType = SpecimenType,
                BodySite = BodySite,
                Container = Container,
                Storage = Storage,
                OrderingProviderId = OrderingProviderId,
                OutsideProviderId = OutsideProviderId,
                BillStatus = BillStatus,
                ShowOnStatement = ShowOnStatement,
                TestDate = TestDate,
                CollectedDate = DateCollected,
                CollectedBy = CollectedBy,
                PerformedDate = DatePerformed,
                PerformedBy = PerformedBy,
                CertifiedDate = DateCertified,
                CertifiedBy = CertifiedBy,
                Note = OrderNote,
                StandingOrder = StandingOrder,
                StartDate = StartDate,
                StopDate = StopDate,
                Frequency = Frequency,
                UpdateEncounterNote = UpdateEncounterNote.GetValueOrDefault(),
                ActionGuid = ActionGuid
            };

            // Modifiers are appended one by one to the list the arg exposes, so the model's own
            // list object is never handed to the arg.
            Modifiers.ForEach(m => { arg.Modifiers.Add(m); });
            return arg;
        }
    } 

}
