/*
 * Identifies a procedure to delete from an encounter note, together with the note's row version.
 * It copies those three values unchanged into a DeleteProcedureArg.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Procedure;
using EvmeTra.WebAPI.Common.Models;
using System;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Procedure
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeleteProcedureModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? ProcedureId { get; set; }


        /// <summary>
        /// No checks happen here, so a null id or row version passes straight through to the
        /// argument as null.
        /// </summary>
        public DeleteProcedureArg ToDeleteProcedureArg()
        {
            return new DeleteProcedureArg()
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                ProcedureId = ProcedureId,
            };
        }

    }
}
