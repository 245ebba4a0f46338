/*
 * Read-only repository that derives from RepoBase and keeps its own RepoUtil, because RepoBase
 * does not supply one here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmunizationFinderViewRepo : RepoBase, IImmunizationFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public ImmunizationFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "ImmunizationFinderView";
        }

        /// <summary>
        /// For patient 7 the path is "ImmunizationFinderView/list/7".
        /// </summary>
        public Task<RepoServiceResult<List<ImmunizationFinderViewModel>>> List(int patientId)
        {
            var path = $"{ServiceEndpoint}/list/{patientId}";

            return repoUtil.Get<List<ImmunizationFinderViewModel>>(path);
        }
    }
}
