/*
 * Division repository on the paged entity base, which receives RepoUtil and supplies the repoUtil
 * used here. It adds ForProvider, a GET on "Division/ForProvider/{providerId}" that returns a list
 * of divisions.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Organization;

public class DivisionRepo : PagedEntityRepoBase<DivisionModel, DivisionSearchArgsModel>, IDivisionRepo
{
    public DivisionRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "Division";
    }

    public Task<RepoServiceResult<List<DivisionModel>>> ForProvider(int providerId)
    {
        var path = $"{ServiceEndpoint}/ForProvider/{providerId}";
        return repoUtil.Get<List<DivisionModel>>(path);
    }
}
