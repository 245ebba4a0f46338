/*
 * Builds request paths under the "ImgAccess" endpoint and passes them to the repoUtil inherited
 * from PagedEntityRepoBase, which also supplies the paged entity calls.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Scheduling;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.ImageIndexing
{
    public class ImgAccessRepo : PagedEntityRepoBase<ImgAccessModel, ModelBase>, IImgAccessRepo
    {
        public ImgAccessRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ImgAccess";
        }

        /// <summary>
        /// For imgRoleId 4 the path is "ImgAccess/ForRole/4".
        /// </summary>
        public Task<RepoServiceResult<List<ImgAccessModel>>> AccessesForRole(int imgRoleId)
        {
            var path = $"{ServiceEndpoint}/ForRole/{imgRoleId}";

            return repoUtil.Get<List<ImgAccessModel>>(path);
        }

        /// <summary>
        /// Wraps the role id and type ids in one ImgAccessBatchModel, posts it to "ImgAccess/Batch"
        /// and gets a list of roles back.
        /// </summary>
        public Task<RepoServiceResult<List<ImgRoleModel>>> BatchSave(int roleId, List<int> typeIds)
        {
            var model = new ImgAccessBatchModel() { TypeIds = typeIds, RoleId = roleId };
            var path = ServiceEndpoint + "/Batch";

            return repoUtil.Post<List<ImgRoleModel>, ImgAccessBatchModel>(model, path);
        }
    }
}
