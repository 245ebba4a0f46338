using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// Repo for the RadilogyFinderView.
    /// </summary>
    /// <seealso cref="RepoBase" />
    /// <seealso cref="IRadiologyFinderViewRepo" />
    public class RadiologyFinderViewRepo : RepoBase, IRadiologyFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public RadiologyFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "RadiologyFinderView";
        }

        /// <summary>
        /// Get as an asynchronous operation.
        /// </summary>
        /// <param name="argsModel"> Model with the getting RadiologyFinders. </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<List<RadiologyFinderViewModel>>> Get(RadiologySearchArgsModel argsModel)
        {
            // The path carries no id. The search arguments are passed to RepoUtil alongside the
            // bare "RadiologyFinderView" path, and the reply is a list of finder rows.
            return repoUtil.Get<List<RadiologyFinderViewModel>, RadiologySearchArgsModel>(ServiceEndpoint, argsModel); 
        }
    }
}
