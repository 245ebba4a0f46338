
/*
 * Searches the "labfinderview" route with a LabFinderViewSearchArgsModel and returns the matching
 * LabFinderViewModel list.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabFinderViewRepo : RepoBase, ILabFinderViewRepo
{
    private readonly RepoUtil repoUtil;

    public LabFinderViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "labfinderview";
    }

    public Task<RepoServiceResult<List<LabFinderViewModel>>> Get(LabFinderViewSearchArgsModel argsModel)
    {
        // The args model is handed to RepoUtil.Get along with the bare route.
        return repoUtil.Get<List<LabFinderViewModel>, LabFinderViewSearchArgsModel>(ServiceEndpoint, argsModel);
    }
}
