/*
 * Read-only repository returning exposure finder rows for a set of exposure search args, passed
 * with the ExposureFinderView endpoint to repoUtil.Get.
 */
namespace TorsaNia.UI.Code.Data.SportMedicine;

public class ExposureFinderViewRepo : RepoBase, IExposureFinderViewRepo
{
    private readonly RepoUtil repoUtil;

    public ExposureFinderViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        this.ServiceEndpoint = "ExposureFinderView";
    }

    public Task<RepoServiceResult<List<ExposureFinderViewModel>>> Get(ExposureSearchArgsModel argsModel)
    {
        return repoUtil.Get<List<ExposureFinderViewModel>, ExposureSearchArgsModel>(ServiceEndpoint!, argsModel);
    }
}
