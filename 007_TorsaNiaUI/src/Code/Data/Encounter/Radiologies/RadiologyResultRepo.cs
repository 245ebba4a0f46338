using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// The repoUtil used below comes from EntityRepoBase, which receives it through the
    /// constructor.
    /// </summary>
    public class RadiologyResultRepo : EntityRepoBase<RadiologyResultModel>, IRadiologyResultRepo
    {
        public RadiologyResultRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "RadiologyResult";
        }

        /// <summary>
        /// List RadiologyResults by RadId.
        /// </summary>
        /// <param name="radId">
        /// The RadId used to find radiology associated with document returned.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<List<RadiologyResultModel>>> ListByRadId(int radId)
        {
            // Lists the results for one radiology. For example, radId 9 gives
            // "RadiologyResult/ByRadId/9".
            string endpoint = $"{ServiceEndpoint}/ByRadId/{radId}";
            return repoUtil.Get<List<RadiologyResultModel>>(endpoint);
        }
    }
}
