/*
 * Repository reading user resource division access views, either for one user and division or as
 * the list for the current user.
 */
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data.User;

public class UserResourceDivAccessViewRepo : RepoBase, IUserResourceDivAccessViewRepo
{
    private readonly RepoUtil repoUtil;

    public UserResourceDivAccessViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        this.ServiceEndpoint = "UserResourceDivAccess";
    }

    public Task<RepoServiceResult<UserResourceDivAccessViewModel>> GetForUser(int dravivelUserId, int divisionId)
    {
        // User id comes before division id, e.g. user 5 in division 2 gives
        // UserResourceDivAccess/5/2.
        var url = $"{ServiceEndpoint}/{dravivelUserId}/{divisionId}";
        return repoUtil.Get<UserResourceDivAccessViewModel>(url);
    }

    public Task<RepoServiceResult<List<UserResourceDivAccessViewModel>>> GetListForCurrentUser()
    {
        // A null endpoint falls back to an empty path, and no user id goes in the path for this
        // list.
        var url = this.ServiceEndpoint ?? "";
        return repoUtil.Get<List<UserResourceDivAccessViewModel>>(url);
    }
}
