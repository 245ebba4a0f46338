/*
 * Identifies a radiology request to delete from an encounter note. It copies the note id, the
 * note's row version and the radiology id unchanged into a DeleteRadiologyArg.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Radiology;
using EvmeTra.WebAPI.Common.Models;
using System;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeleteRadiologyModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Radiology Id", Required = true)]
        public int? RadiologyId { get; set; }


        /// <summary>
        /// Performs no validation, because the Required labels are not checked here. Null ids reach
        /// the argument as null.
        /// </summary>
        public DeleteRadiologyArg ToDeleteRadiologyArg()
        {
            return new DeleteRadiologyArg()
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                RadiologyId = RadiologyId,
            };
        }

    }
}
