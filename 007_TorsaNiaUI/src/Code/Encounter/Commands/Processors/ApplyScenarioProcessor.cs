/*
 * Applies a scenario to an encounter's note. The scenario id and note identity go to the scenario
 * repo inside the processing service wrapper. A failed reply is converted straight into a command
 * result. A successful reply's deferred actions are passed to the code action processor, and its
 * latest encounter is returned as success.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Scenario;
using TorsaNia.UI.Code.Encounter.Charting;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class ApplyScenarioProcessor : ProcessorBase
    {
        private IEncounterScenarioRepo encScenarioRepo;
        private EncounterCodeActionProcessor codeActionProcessor;

        public ApplyScenarioProcessor(IEncounterScenarioRepo encScenarioRepo, IProcessingSvc processingSvc, EncounterCodeActionProcessor codeActionProcessor) : base(processingSvc)
        {
            this.encScenarioRepo = encScenarioRepo;
            this.codeActionProcessor = codeActionProcessor;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, ApplyScenarioCommand command)
        {
            // The explicit type argument fixes the wrapper's result type to the repo's
            // deferred-actions result, so Success and Result can be read below.
            var res = await processingSvc.ShowAndInvoke<RepoServiceResult<EncounterDeferredActionsResponseModel>>(async () =>
            {
                var model = new ApplyScenarioModel();
                model.ScenarioId = command.ScenarioId;
                model.EncounterNoteId = encounter.EncounterNoteId;
                model.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

                return await this.encScenarioRepo.ApplyScenario(model);
            });



            // A failed apply skips the code action processor and keeps the repo's failure details
            // through FromRepoResult.
            if (!res.Success)
            {
                return EncounterCommandResult.FromRepoResult(res);
            }

            //Order deferred actions
            var getNewEncounterRes = await codeActionProcessor.Process(res.Result);

            // The returned encounter comes from the code action processor, not from the scenario
            // reply itself.
            return EncounterCommandResult.MakeSuccess(getNewEncounterRes.LatestEncounter);
        }
    }
}
