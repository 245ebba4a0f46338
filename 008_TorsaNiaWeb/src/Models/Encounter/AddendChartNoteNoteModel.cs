/*
 * Carries the fields of an addendum to one part of a chart note, with labels and required flags
 * set through PropertyDescription attributes. ToUpdateArg turns these fields into an
 * AddendChartNoteNoteArg by copying each property one to one.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddendChartNoteNoteModel : ModelBase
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
        /// Builds a new arg on each call and copies all six properties without checks or
        /// conversion. A null value in a Required property therefore reaches the arg as null, and
        /// string values are shared references rather than copies.
        /// </summary>
        public AddendChartNoteNoteArg ToUpdateArg()
        {
            var arg = new AddendChartNoteNoteArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                NotePartId = NotePartId,
                EntryAreaTag = EntryAreaTag,
                OriginalNote = OriginalNote,
                Note = Note
            };

            return arg;
        }
    }
}
