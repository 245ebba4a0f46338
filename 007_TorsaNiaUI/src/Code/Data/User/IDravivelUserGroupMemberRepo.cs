/*
 * Declares group membership calls. Add and Delete both return a member list rather than a single
 * record.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface IDravivelUserGroupMemberRepo
{
    Task<RepoServiceResult<List<DravivelUserGroupMemberModel>>> GetForGroup(int groupId);
    Task<RepoServiceResult<List<DravivelUserGroupMemberModel>>> Add(AddUserGroupMembersModel model);
    Task<RepoServiceResult<List<DravivelUserGroupMemberModel>>> Delete(int id);
}
