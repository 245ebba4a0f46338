/*
 * Declares reads of resource division access views, for one user in one division or as a list for
 * the current user.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface IUserResourceDivAccessViewRepo
{
    Task<RepoServiceResult<UserResourceDivAccessViewModel>> GetForUser(int dravivelUserId, int divisionId);
    Task<RepoServiceResult<List<UserResourceDivAccessViewModel>>> GetListForCurrentUser();
}
