/*
 * Request data for changing one part of an encounter note's text. It names the note by id and row
 * version and the part by NotePartId and EntryAreaTag, and carries OriginalNote alongside the new
 * Note.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter
{
    public class UpdateChartNoteNoteArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Optional, like Note. Only the four identifying properties are flagged Required, so
        /// either text may be null.
        /// </summary>
        [PropertyDescription(Label = "Original Note")]
        public string OriginalNote { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        [PropertyDescription(Label = "Note Part Id", Required = true)]
        public string NotePartId { get; set; }

        [PropertyDescription(Label = "Entry Area Tag", Required = true)]
        public string EntryAreaTag { get; set; }
    }
}
