/*
 * Fetches encounter finder rows from the encounterfinderview endpoint, which the constructor sets.
 * Get hands the search arguments to RepoUtil.Get, which decides how they are sent.
 */
namespace TorsaNia.UI.Code.Data.Encounter;

public class EncounterFinderViewRepo : RepoBase, IEncounterFinderViewRepo
{
    private readonly RepoUtil repoUtil;

    public EncounterFinderViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "encounterfinderview";
    }

    public Task<RepoServiceResult<List<EncounterFinderViewModel>>> Get(EncounterFinderViewSearchArgsModel argsModel)
    {
        return repoUtil.Get<List<EncounterFinderViewModel>, EncounterFinderViewSearchArgsModel>(ServiceEndpoint, argsModel);
    }
}
