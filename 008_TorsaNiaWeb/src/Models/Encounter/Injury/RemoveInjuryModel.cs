/*
 * Request to unlink a patient injury from an encounter note. ToArg copies the note id, note row
 * version and injury id into RemoveInjuryArg unchanged.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Injury;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Injury
{
    [TypeScriptCodeGen, CoverageExclude]
    public class RemoveInjuryModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Unlike the nullable ids, this is a plain int, so a value omitted by the client arrives
        /// as 0 rather than null.
        /// </summary>
        [PropertyDescription(Label = "Patient Injury Id", Required = true)]
        public int PatientInjuryId { get; set; }

        [CoverageExclude]
        public RemoveInjuryArg ToArg()
        {
            RemoveInjuryArg result = new RemoveInjuryArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                PatientInjuryId  = PatientInjuryId,
            };

            return result;
        }
    }
}
