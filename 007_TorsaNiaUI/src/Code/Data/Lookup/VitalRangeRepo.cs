
/*
 * Client for the VitalRange endpoint. GetRanges requests the endpoint root and reads the response
 * as a single VitalRangeModel rather than a list.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class VitalRangeRepo : RepoBase, IVitalRangeRepo
{
    private readonly RepoUtil repoUtil;

    public VitalRangeRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "VitalRange";
    }

    public async Task<RepoServiceResult<VitalRangeModel>> GetRanges()
    {
        // The constructor sets the endpoint, so the empty-string fallback applies only if
        // ServiceEndpoint is later set to null.
        var url = ServiceEndpoint ?? "";

        return await repoUtil.Get<VitalRangeModel>(url);
    }
}
