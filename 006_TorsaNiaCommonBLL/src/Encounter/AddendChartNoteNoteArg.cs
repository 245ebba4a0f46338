/*
 * Carries the inputs for amending one part of an encounter note: the note's id and row version,
 * the old and new note text, and the part id and entry area tag that place the edit.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter
{
    public class AddendChartNoteNoteArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        
        /// <summary>
        /// OriginalNote and Note carry no Required flag, unlike the id, version, part and tag
        /// fields.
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
