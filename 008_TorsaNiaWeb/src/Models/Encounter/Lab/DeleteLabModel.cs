/*
 * Carries the three values needed to delete a lab from an encounter note: the note id, the note
 * row version and the lab id, all marked required. ToDeleteLabArg copies them across unchanged.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Lab;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter.Lab
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeleteLabModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Lab Id", Required = true)]
        public int? LabId { get; set; }

        /// <summary>
        /// Copies the values as they are, nulls included, and does no checking of its own.
        /// </summary>
        public DeleteLabArg ToDeleteLabArg()
        {
            return new DeleteLabArg()
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                LabId = LabId
            };
        }
    }
}
