/*
 * Extends the paged base for image access with a list of accesses for a role and a batch save of
 * type ids for a role id.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.ImageIndexing;

public interface IImgAccessRepo : IPagedEntityRepoBase<ImgAccessModel, ModelBase>
{
    Task<RepoServiceResult<List<ImgAccessModel>>> AccessesForRole(int imgRoleId);
    Task<RepoServiceResult<List<ImgRoleModel>>> BatchSave(int roleId, List<int> typeIds);
}
