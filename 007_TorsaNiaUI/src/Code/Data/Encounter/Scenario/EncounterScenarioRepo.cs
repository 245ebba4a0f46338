using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Scenario
{
    /// <summary>
    /// Encounter scenario repo.
    /// </summary>
    public class EncounterScenarioRepo : RepoBase, IEncounterScenarioRepo
    {
        private readonly RepoUtil repoUtil;

        /// <summary>
        /// Initializes a new instance of the <see cref="EncounterScenarioRepo"/> class.
        /// </summary>
        /// <param name="repoUtil">The repo util.</param>
        public EncounterScenarioRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "EncounterScenario";
        }

        /// <summary>
        /// Apply Scenario.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>Task{RepoServiceResult}.</returns>
        public Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> ApplyScenario(ApplyScenarioModel model) 
        {
            // The path is "EncounterScenario/Apply", sent as PUT with the model as body. The reply
            // holds deferred actions, not the encounter.
            string endPoint = ServiceEndpoint + "/Apply";
            return repoUtil.Put<EncounterDeferredActionsResponseModel, ApplyScenarioModel>(model, endPoint);
        }
    }
}
