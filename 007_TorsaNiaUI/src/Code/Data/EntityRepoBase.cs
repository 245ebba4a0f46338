/*
 * Generic repository that turns entity get, save and delete calls into REST calls through the
 * injected RepoUtil; Get and Delete append the id to ServiceEndpoint, while Save sends the whole
 * entity to ServiceEndpoint itself.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data
{
    public class EntityRepoBase<T> : RepoBase, IEntityRepoBase<T> where T : EntityModelBase
    {
        protected readonly RepoUtil repoUtil;

        //DI in the constructor
        public EntityRepoBase(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
        }

        public Task<RepoServiceResult<T>> Get(int id)
        {
            string endpoint = $"{ServiceEndpoint}/{id}";
            return repoUtil.Get<T>(endpoint);
        }

        public Task<RepoServiceResult<T>> Save(T entity)
        {
            // Only a positive UniqueNumber is sent as an update with Put; null, zero or negative
            // numbers fall through to Post.
            if (entity.UniqueNumber > 0)
            {
                //update
                return repoUtil.Put<T>(entity, ServiceEndpoint);
            }

            return repoUtil.Post<T>(entity, ServiceEndpoint);
        }

        public Task<RepoServiceResult<NoValueResponse>> Delete(int id)
        {
            string endpoint = $"{ServiceEndpoint}/{id}";
            return repoUtil.Delete<NoValueResponse>(endpoint);
        }
    }
}
