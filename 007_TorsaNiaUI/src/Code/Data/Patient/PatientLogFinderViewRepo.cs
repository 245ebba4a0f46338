/*
 * Lists log finder rows for one patient through repoUtil, using a route such as
 * PatientLogFinderView/GetForPatient/42.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientLogFinderViewRepo : RepoBase, IPatientLogFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientLogFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientLogFinderView";
        }
        public Task<RepoServiceResult<List<PatientLogFinderViewModel>>> GetForPatient(int patientId)
        {
            var url = $"{ServiceEndpoint}/GetForPatient/{patientId}";
            return repoUtil.Get<List<PatientLogFinderViewModel>>(url);
        }
    }
}
