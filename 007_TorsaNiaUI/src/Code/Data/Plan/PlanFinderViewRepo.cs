/*
 * Runs a plan search by handing the search args model and the PlanFinderView endpoint to
 * RepoUtil's GET overload that takes an argument object.
 */
namespace TorsaNia.UI.Code.Data.Plan
{
    public class PlanFinderViewRepo : RepoBase, IPlanFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PlanFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PlanFinderView";
        }

        public Task<RepoServiceResult<List<PlanFinderViewModel>>> Get(PlanFinderSearchArgsModel argsModel)
        {
            // A null endpoint becomes an empty string.
            var url = ServiceEndpoint ?? "";
            return repoUtil.Get<List<PlanFinderViewModel>, PlanFinderSearchArgsModel>(url, argsModel);
        }
    }
}
