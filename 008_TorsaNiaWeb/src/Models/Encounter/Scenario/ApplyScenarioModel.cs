/*
 * Request to apply a scenario to an encounter note. ToApplyScenarioArg copies the note id, note
 * row version and scenario id into ApplyScenarioArg unchanged.
 */
using System;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Scenario;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Scenario
{
    [TypeScriptCodeGen, CoverageExclude]
    public class ApplyScenarioModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Scenario Id", Required = true)]
        public int? ScenarioId { get; set; }

        /// <summary>
        /// Nullable ids pass through as null if they were omitted, so Required checks have to run
        /// before this is called.
        /// </summary>
        public ApplyScenarioArg ToApplyScenarioArg()
        {
            ApplyScenarioArg result = new ApplyScenarioArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                ScenarioId = ScenarioId,
            };

            return result;
        }
    }
}
