/*
 * Carries an edit to one part of a chart note: the encounter note id and row version, the note
 * part and entry area tags, and both the original and the new note text. ToUpdateArg copies all
 * six fields unchanged into an UpdateChartNoteNoteArg.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using System;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class UpdateChartNoteNoteModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Note Part Id", Required = true)]
        public string NotePartId { get; set; }

        [PropertyDescription(Label = "Entry Area Tag", Required = true)]
        public string EntryAreaTag { get; set; }

        [PropertyDescription(Label = "Original Note")]
        public string OriginalNote { get; set; }

        [PropertyDescription(Label = "Encounter Note")]
        public string Note { get; set; }

        /// <summary>
        /// The class does not override validation, so only the base checks apply before this
        /// conversion.
        /// </summary>
        public UpdateChartNoteNoteArg ToUpdateArg()
        {
            return new UpdateChartNoteNoteArg()
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                NotePartId = NotePartId,
                EntryAreaTag = EntryAreaTag,
                OriginalNote = OriginalNote,
                Note = Note
        };
        }
    } 

}
