/*
 * Uses the EntityRepoBase calls on "ImmTiter" and adds a bulk insert.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmTiterRepo : EntityRepoBase<ImmTiterModel>, IImmTiterRepo
    {
        public ImmTiterRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ImmTiter";
        }

        /// <summary>
        /// Although the method is named AddNew, it posts to "ImmTiter/AddMultiple" and expects a
        /// list of titers back.
        /// </summary>
        public Task<RepoServiceResult<List<ImmTiterModel>>> AddNew(AddImmTitersModel model)
        {
            var path = ServiceEndpoint + "/AddMultiple";

            return repoUtil.Post<List<ImmTiterModel>, AddImmTitersModel>(model, path);
        }
    }
}
