/*
 * Fetches one division access record by id from the DivisionAccess endpoint.
 */
using System.Threading.Tasks;

using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Data.User
{
    public class DivisionAccessRepo : RepoBase, IDivisionAccessRepo
    {
        private readonly RepoUtil repoUtil;


        public DivisionAccessRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;

            ServiceEndpoint = "DivisionAccess";
        }


        public Task<RepoServiceResult<DivisionAccessModel>> Get(int divAccessId)
        {
            // For example, id 7 requests DivisionAccess/7 with default options.
            string uri = $"{ServiceEndpoint}/{divAccessId}";

            return repoUtil.Get<DivisionAccessModel>(uri);
        }
    }
}
