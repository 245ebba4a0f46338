/*
 * Reads every scenario view from the ScenarioView service endpoint through its own RepoUtil in a
 * single GET request.
 */
namespace TorsaNia.UI.Code.Data.Scenario
{
    public class ScenarioViewRepo : RepoBase, IScenarioViewRepo
    {
		private readonly RepoUtil repoUtil;

		public ScenarioViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
			ServiceEndpoint = "ScenarioView";
        }
        public Task<RepoServiceResult<List<ScenarioViewModel>>> Get()
        {
            return repoUtil.Get<List<ScenarioViewModel>>(ServiceEndpoint);
        }
    }
}
