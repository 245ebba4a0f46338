/*
 * Links image roles and users from either side. ForRole and ForUser list the pairings, and each
 * batch save takes one id plus a list of ids for the other side, returning ImgRoleModel lists.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.ImageIndexing;

public interface IImgRoleUserRepo : IPagedEntityRepoBase<ImgRoleUserModel, ModelBase>
{
    Task<RepoServiceResult<List<ImgRoleUserModel>>> ForRole(int imgRoleId);
    Task<RepoServiceResult<List<ImgRoleUserModel>>> ForUser(int userId);
    Task<RepoServiceResult<List<ImgRoleModel>>> BatchSaveForUser(int userId, List<int> roleIds);
    Task<RepoServiceResult<List<ImgRoleModel>>> BatchSaveForRole(int roleId, List<int> userIds);
}
