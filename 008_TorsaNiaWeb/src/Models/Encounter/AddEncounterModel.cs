/*
 * Carries the fields for adding an encounter and checks them before use. Each property's
 * PropertyDescription attribute gives its label and hint, and may mark it required or give a
 * maximum length. Because the class implements IAddEncounterArg, a validated instance can be
 * passed wherever that interface is expected, without a separate conversion step. The override of
 * InternalValidate runs the base checks first. It then adds cross-field rules that tie the Dradara
 * renewal task id, its status and the replace note to one another.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Validation;
using System;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddEncounterModel : ModelBase, IAddEncounterArg
    {
        [PropertyDescription(Label = "Patient Id", Required = true)]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Chart Template Id", Required = true)]
        public int? ChartTemplateId { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Encounter Length", Hint = "The length of time for an Encounter.")]
        public int? EncounterLength { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Provider", Hint = "The Primary Provider associated with the Encounter.")]
        public int? ProviderId { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Appointment ID", Hint = "The Appointment that the Encounter is related to.")]
        public int? AppointmentId { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Encounter Tag Id", Hint = "Encounter Tag Id")]
        public int? EncounterTagId { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Encounter Type", Hint = "The type of Encounter.  Options include Appointment, Laboratory, Radiology etc..", Required = true)]
        public EncounterType? EncounterType { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Encounter Date", Hint = "The date of the Encounter.", Required = true)]
        public DateTime? EncounterDate { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Provider of Record", Hint = "The Provider of Record for the Encounter.")]
        public int? ProviderOfRecordId { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Division", Hint = "The Division that the Encounter is associated with.", Required = true)]
        public int? DivisionId { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Dradara Renewal Task Id", Hint = "The Task Id of the DradaRa Renewal Task that is being processed.")]
        public int? DradaraRenewalTaskId { get; set; }

        [PropertyDescription(Label = "Dradara Renewal Status", Hint = "The status of the DradaRa Renewal Task.")]
        public DradaraRenewalStatus? DradaraRenewalStatus { get; set; }

        [PropertyDescription (Label = "Replace Note")]
        public string ReplaceNote { get; set; }

        [PropertyDescription(MaxLength = -1, Label = "Reason for Encounter", Hint = "The Reason for the Encounter.")]
        public string ReasonForEncounter { get; set; }

        [PropertyDescription(MaxLength = 9, Label = "Patient Plan", Hint = "The default Patient Plan to be used for the Encounter.")]
        public int? PatientPlanId { get; set; }

        [PropertyDescription(MaxLength = 1, Label = "Active", Hint = "Indicates if the Encounter is active.", Required = true)]
        public bool? Active { get; set; }

        [PropertyDescription(MaxLength = -1, Label = "Note", Hint = "A general note related to the Encounter.")]
        public string Note { get; set; }

        [PropertyDescription(MaxLength = 1, Label = "Published to Portal", Hint = "When true, the Encounter Summary and Chart Note are available on the Patient Portal.")]
        public bool? PublishedToPortal { get; set; }

        [PropertyDescription(MaxLength = 250, Label = "Do Not Publish Reason", Hint = "The reason that the Encounter Summary and Chart Note are not published to the Portal.")]
        public string DoNotPublishReason { get; set; }

        /// <summary>
        /// Adds cross-field rules for the Dradara renewal fields on top of the attribute-driven
        /// checks done by the base, and returns true only when no error of either kind was
        /// collected.
        /// </summary>
        protected override bool InternalValidate()
        {
            // The base result is discarded, but any errors it adds stay in ValidationErrors and
            // are counted by the final check, so both kinds of error decide the outcome.
            base.InternalValidate();

            // This block and the next one make the task id and the status a pair: each one is
            // required when the other is present. For example, task id 42 with no status adds one
            // error against DradaraRenewalStatus.
            if (DradaraRenewalTaskId != null)
            {
                if (DradaraRenewalStatus == null)
                {
                    ValidationErrors.Add(new PropertyValidationError("DradaRaRenewalStatus is required, if DradaraRenewalTaskId is specified", "DradaraRenewalStatus"));
                }
            }

            // This is the mirror case: a status without a task id adds an error against
            // DradaraRenewalTaskId, while leaving both empty is accepted.
            if (DradaraRenewalTaskId == null)
            {
                if (DradaraRenewalStatus != null)
                {
                    ValidationErrors.Add(new PropertyValidationError("DradaRaRenewalTaskId is required, if DradaraRenewalStatus is specified", "DradaraRenewalTaskId"));
                }
            }

            // Any status other than Approved or Replaced is rejected here, whether or not a task
            // id is given. So a rejected status with no task id collects two errors: one from the
            // pairing rule and one from this rule.
            if (DradaraRenewalStatus != null)
            {
                if (DradaraRenewalStatus != SelveMex.Common.BLL.DradaraRenewalStatus.Approved &&
                    DradaraRenewalStatus != SelveMex.Common.BLL.DradaraRenewalStatus.Replaced)
                {
                    ValidationErrors.Add(new PropertyValidationError("DradaraRenewalStatus", "DradaRaRenewalStatus must be Approved or Replaced"));
                }
            }

            // A replace note needs a task id, but it is not tied to any particular status. An
            // empty string counts as no note, so it passes this rule.
            if (DradaraRenewalTaskId == null && !string.IsNullOrEmpty(ReplaceNote))
            {
                ValidationErrors.Add(new PropertyValidationError("ReplaceNote", "Replace Note is only valid when DradaraRenewalTaskId is specified"));
            }


            // Returns true only when neither the base checks nor the rules above added an error.
            return ValidationErrors.Count == 0;
        }
    }

}
