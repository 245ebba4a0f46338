/*
 * Holds the fields a client sends to discontinue a medication and copies them one for one into a
 * DiscontinueMedArg. Most property metadata is taken from the matching MedicationBLL properties.
 * DiscontinuedReason, RowVersion and UpdateEncounterNote are marked required.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Medication;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class MedDiscontinueModel : ModelBase
    {
        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.MedicationId))]
        public Nullable<int> MedicationId { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.Description), Label = "Name")]
        public string Description { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.InternalNote), Label = "Internal Note")]
        public string InternalNote { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.StopDate), Label = "Stop Date")]
        public Nullable<System.DateTime> StopDate { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.DiscontinuedReason), Required = true, Label = "Discontinue Reason")]
        public string DiscontinuedReason { get; set; }

        /// <summary>
        /// Read-only and fixed at Discontinued, so the status reported to the client always matches
        /// this action. It has no setter and is not copied into the argument.
        /// </summary>
        [PropertyDescription(Label = "Status")]
        public MedicationStatus Status { get { return MedicationStatus.Discontinued;  } }

        [PropertyDescription(Label = "RowVersion", Required = true)]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Encounter Note Id")]
        public Nullable<int> EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public Nullable<bool> UpdateEncounterNote { get; set; }

        /// <summary>
        /// Copies values with no checks of its own, so nullable ids and flags stay null if the
        /// client left them unset. Any required-field rules must be enforced before this is called.
        /// </summary>
        public DiscontinueMedArg CreateDiscontinueMedArg()
        {
            return new DiscontinueMedArg
            {
                MedicationId = MedicationId,
                Description = Description,
                InternalNote = InternalNote,
                StopDate = StopDate,
                DiscontinuedReason = DiscontinuedReason,
                RowVersion = RowVersion,
                UpdateEncounterNote = UpdateEncounterNote,
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion
            };
        }
    }
}
