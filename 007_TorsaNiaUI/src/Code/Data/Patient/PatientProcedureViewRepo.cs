using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Repository for accessing Procedures associated with a patient, including treatments and event logs
    /// </summary>
    public class PatientProcedureViewRepo : RepoBase, IPatientProcedureViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientProcedureViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientProcedureView";
        }

        /// <summary>
        /// Sends the search arguments with a GET to the endpoint root and returns every match as a
        /// list.
        /// </summary>
        public Task<RepoServiceResult<List<PatientProcedureViewModel>>> Search(PatientProcedureSearchArgsModel searchArgs) => repoUtil.Get<List<PatientProcedureViewModel>, PatientProcedureSearchArgsModel>(ServiceEndpoint, searchArgs);
    }
}
