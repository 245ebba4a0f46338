/*
 * Read-only access to the PatientPlanView endpoint: Get fetches one plan view from
 * PatientPlanView/{id}, and GetPlans sends search arguments to PatientPlanView/PatientPlans.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientPlanViewRepo : RepoBase, IPatientPlanViewRepo
    {
        protected readonly RepoUtil repoUtil;

        public PatientPlanViewRepo(RepoUtil repoUtil)
        {
            ServiceEndpoint = "PatientPlanView";
            this.repoUtil = repoUtil;
        }

        public Task<RepoServiceResult<PatientPlanViewModel>> Get(int patientPlanId) => 
            repoUtil.Get<PatientPlanViewModel>($"{ServiceEndpoint}/{patientPlanId}");

        /// <summary>
        /// Unlike Get, this passes the arguments through the two-type Get overload and returns a
        /// list.
        /// </summary>
        public Task<RepoServiceResult<List<PatientPlanViewModel>>> GetPlans(PatientPlanViewSearchArgs args) =>
            repoUtil.Get<List<PatientPlanViewModel>, PatientPlanViewSearchArgs>(ServiceEndpoint + "/PatientPlans", args);
    }
}
