/*
 * Request to delete an immunization from an encounter note. ToDeleteImmunizationArg copies the
 * note id, note row version and immunization id into the argument unchanged.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Immunization;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Immunization
{
    [TypeScriptCodeGen, CoverageExclude]
    public class DeleteImmunizationModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Immunization Id", Required = true)]
        public int? ImmunizationId { get; set; }

        /// <summary>
        /// Does no validation of its own, and nullable ids pass through as null. Any Required
        /// checks therefore have to run before this is called.
        /// </summary>
        public DeleteImmunizationArg ToDeleteImmunizationArg()
        {
            DeleteImmunizationArg result = new DeleteImmunizationArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                ImmunizationId = ImmunizationId,
            };

            return result;
        }
    }
}
