/*
 * Declares a fetch of one user by id and of the users assignable given a list of nullable ids that
 * are already assigned.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface IDravivelUserRepo
{
    Task<RepoServiceResult<DravivelUserModel>> Get(int dravivelUserId);
    Task<RepoServiceResult<List<DravivelUserModel>>> GetAssignableUsers(List<int?> currentlyAssigned);
}
