/*
 * Holds the inputs for taking a medication off use, and adds one conditional rule to the shared
 * validation. Several properties take their label and metadata from MedicationBLL through
 * PropertyDescription(typeof(MedicationBLL), name). Status cannot be set and always reports
 * Discontinued. InternalValidate runs the base checks first. It then requires an encounter note id
 * and row version only when UpdateEncounterNote is true.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class DiscontinueMedArg : BaseSimple, IOptionalEncounterServiceArgs
    {
        /// <summary>
        /// Medication Id.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescription(typeof(SelveMex.Common.BLL.Medication.MedicationBLL), "MedicationId")]
        public int? MedicationId { get; set; }

        /// <summary>
        /// The name of the Medication order.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescription(typeof(SelveMex.Common.BLL.Medication.MedicationBLL), "Description", Label = "Name")]
        public string Description { get; set; }

        /// <summary>
        /// A general Note related to the Medication.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescription(typeof(SelveMex.Common.BLL.Medication.MedicationBLL), "InternalNote", Label = "Internal Note")]
        public string InternalNote { get; set; }

        /// <summary>
        /// Date the Medication order will expire.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescription(typeof(SelveMex.Common.BLL.Medication.MedicationBLL), "StopDate", Label = "Stop Date")]
        public System.DateTime? StopDate { get; set; }

        /// <summary>
        /// Reason for discontinuing the Medication.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescription(typeof(SelveMex.Common.BLL.Medication.MedicationBLL), "DiscontinuedReason", Required = true, Label = "Discontinue Reason")]
        public string DiscontinuedReason { get; set; }

        /// <summary>
        /// The status of the Medication order.  Automatically sets to Discontinued.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescription(Label = "Status")]
        public SelveMex.Common.BLL.MedicationStatus Status
        {
            // There is no setter, so callers cannot choose another status, and any reader of this
            // arg sees Discontinued.
            get
            {
                return MedicationStatus.Discontinued;
            }
        }

        [SelveMex.Common.Shared.PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Update Encounter Note")]
        public bool? UpdateEncounterNote { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [SelveMex.Common.Shared.PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Returns true only when ValidationErrors is empty after both the base checks and the
        /// encounter note rule below.
        /// </summary>
        protected override bool InternalValidate()
        {
            // The base result is not kept here; this method's outcome is read from
            // ValidationErrors as a whole.
            base.InternalValidate();

            // Check for required arg properties
            if (this.UpdateEncounterNote.GetValueOrDefault())
            {
                // Reached only when UpdateEncounterNote is true; a null flag counts as false, so
                // the note fields are then optional. A null or empty row version fails just as a
                // missing id does, and both cases add the same single error.
                if (!this.EncounterNoteId.HasValue || string.IsNullOrEmpty(this.EncounterNoteRowVersion))
                {
                    this.ValidationErrors.Add(new SelveMex.Common.Shared.Validation.BaseValidationError("Encounter Note Id and EncounterNoteRowVersion are required."));
                }
            }

            return this.ValidationErrors.Count == 0;
        }
    }
}
