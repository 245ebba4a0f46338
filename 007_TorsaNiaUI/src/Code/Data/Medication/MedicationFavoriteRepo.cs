
/*
 * Reads medication favorite lists from the "MedicationFavorite" endpoint through two GET
 * sub-paths, each returning a list wrapped in RepoServiceResult. Both paths are appended to
 * ServiceEndpoint, so changing the endpoint in the constructor moves both.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public class MedicationFavoriteRepo : RepoBase, IMedicationFavoriteRepo
{
    private readonly RepoUtil repoUtil;
    public MedicationFavoriteRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "MedicationFavorite";
    }

    public Task<RepoServiceResult<List<MedicationFavoriteModel>>> GetAccessible()
    {
        var path = ServiceEndpoint + "/GetAccessible";
        return repoUtil.Get<List<MedicationFavoriteModel>>(path);
    }

    public Task<RepoServiceResult<List<MedicationFavoriteModel>>> GetAllUserAndInst()
    {
        var path = ServiceEndpoint + "/GetAllUserAndInst";
        return repoUtil.Get<List<MedicationFavoriteModel>>(path);
    }
}
