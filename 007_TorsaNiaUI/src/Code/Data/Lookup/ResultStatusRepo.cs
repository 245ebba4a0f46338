/*
 * Client for the ResultStatus endpoint that lists the result statuses belonging to one
 * ResultStatusType.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup;

public class ResultStatusRepo : RepoBase, IResultStatusRepo
{
    private readonly RepoUtil repoUtil;

    public ResultStatusRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "ResultStatus";
    }

    public Task<RepoServiceResult<List<ResultStatusModel>>> ListByResStatusType(
        ResultStatusType type)
    {
        // The enum is sent as its numeric value, not its name. A member with value 2 requests
        // ResultStatus/type/2.
        var url = $"{ServiceEndpoint}/type/{(int)type}";

        return repoUtil.Get<List<ResultStatusModel>>(url);
    }
}
