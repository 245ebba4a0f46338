
/*
 * Client for the lockview service endpoint. Get fetches every lock row as a list, and Delete
 * removes one row by building lockview/{id}, so id 42 becomes lockview/42.
 */
namespace TorsaNia.UI.Code.Data.Lock;

public class LockViewRepo : RepoBase, ILockViewRepo
{
    private readonly RepoUtil repoUtil;

    public LockViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        // Both methods read ServiceEndpoint, so it must be set here before either is called.
        ServiceEndpoint = "lockview";
    }

    public Task<RepoServiceResult<List<LockViewModel>>> Get()
    {
        return repoUtil.Get<List<LockViewModel>>(ServiceEndpoint);
    }

    public Task<RepoServiceResult<NoValueResponse>> Delete(int id)
    {
        var url = $"{ServiceEndpoint}/{id}";

        return repoUtil.Delete<NoValueResponse>(url);
    }
}
