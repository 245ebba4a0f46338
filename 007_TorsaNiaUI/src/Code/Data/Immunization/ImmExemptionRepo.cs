/*
 * Uses the EntityRepoBase calls on "ImmExemption" and adds a bulk insert.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmExemptionRepo : EntityRepoBase<ImmExemptionModel>, IImmExemptionRepo
    {
        public ImmExemptionRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ImmExemption";
        }

        /// <summary>
        /// Posts one AddImmExemptionsModel to "ImmExemption/AddMultiple" and expects a list of
        /// exemptions back.
        /// </summary>
        public Task<RepoServiceResult<List<ImmExemptionModel>>> AddMultiple(AddImmExemptionsModel model)
        {
            var path = ServiceEndpoint + "/AddMultiple";

            return repoUtil.Post<List<ImmExemptionModel>, AddImmExemptionsModel>(model, path);
        }
    }
}
