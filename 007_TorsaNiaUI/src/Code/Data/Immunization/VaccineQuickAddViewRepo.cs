/*
 * Loads a patient's quick-add rows through its own RepoUtil.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class VaccineQuickAddViewRepo : RepoBase, IVaccineQuickAddViewRepo
    {
        private readonly RepoUtil repoUtil;

        public VaccineQuickAddViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "VaccineQuickAddView";
        }

        /// <summary>
        /// The patient id follows the endpoint directly, for example "VaccineQuickAddView/5".
        /// </summary>
        public Task<RepoServiceResult<List<VaccineQuickAddViewModel>>> List(int patientId)
        {
            var path = $"{ServiceEndpoint}/{patientId}";

            return repoUtil.Get<List<VaccineQuickAddViewModel>>(path);
        }
    }
}
