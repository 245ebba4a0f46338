/*
 * Client for links between image roles and users. It reads the links for one role or for one user,
 * and saves links in batches. Both batch saves send the same ImgRoleUserBatchModel, with the fixed
 * side held as a one-element list, to different paths, and both return image roles.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.ImageIndexing
{
    public class ImgRoleUserRepo : PagedEntityRepoBase<ImgRoleUserModel, ModelBase>, IImgRoleUserRepo
    {
        public ImgRoleUserRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ImgRoleUser";
        }

        public Task<RepoServiceResult<List<ImgRoleUserModel>>> ForRole(int imgRoleId)
        {
            var url = $"{ServiceEndpoint}/ForRole/{imgRoleId}";
            return repoUtil.Get<List<ImgRoleUserModel>>(url);
        }
        
        public Task<RepoServiceResult<List<ImgRoleUserModel>>> ForUser(int userId)
        {
            var url = $"{ServiceEndpoint}/ForUser/{userId}";
            return repoUtil.Get<List<ImgRoleUserModel>>(url);
        }

        /// <summary>
        /// The user id is wrapped in a one-element UserIds list, and roleIds goes through as
        /// passed. Apart from which side is fixed, only the path differs from BatchSaveForRole.
        /// </summary>
        public Task<RepoServiceResult<List<ImgRoleModel>>> BatchSaveForUser(int userId, List<int> roleIds)
        {
            ImgRoleUserBatchModel model = new()
            {
                UserIds = [userId],
                RoleIds = roleIds
            };

            string url = ServiceEndpoint + "/Batch/ForUser";

            return repoUtil.Post<List<ImgRoleModel>, ImgRoleUserBatchModel>(model, url);
        }

        /// <summary>
        /// This mirrors BatchSaveForUser: roleId becomes a one-element RoleIds list, and userIds
        /// goes through as passed.
        /// </summary>
        public Task<RepoServiceResult<List<ImgRoleModel>>> BatchSaveForRole(int roleId, List<int> userIds)
        {
            ImgRoleUserBatchModel model = new()
            {
                UserIds = userIds,
                RoleIds = [roleId]
            };

            string url = ServiceEndpoint + "/Batch/ForRole";

            return repoUtil.Post<List<ImgRoleModel>, ImgRoleUserBatchModel>(model, url);
        }
    }
}
