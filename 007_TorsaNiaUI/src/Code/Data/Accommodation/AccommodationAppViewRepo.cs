/*
 * Searches accommodation app view rows by sending the search args model with a GET to the
 * AccommodationAppView endpoint via RepoUtil, returning the list inside a service result.
 */
namespace TorsaNia.UI.Code.Data.Accommodation;

public class AccommodationAppViewRepo : RepoBase, IAccommodationAppViewRepo
{
    private readonly RepoUtil repoUtil;

    public AccommodationAppViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "AccommodationAppView";
    }

    public async Task<RepoServiceResult<List<AccommodationAppViewModel>>> Search(AccommodationAppViewSearchArgsModel args)
    {
        return await repoUtil.Get<List<AccommodationAppViewModel>, AccommodationAppViewSearchArgsModel>(ServiceEndpoint, args);
    }
}
