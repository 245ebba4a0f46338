/*
 * Loads the alert finder rows for one patient with a GET to patientalertfinderview/patient/{id}.
 * For example, patient 42 gives patientalertfinderview/patient/42, and the list that RepoUtil
 * deserializes is returned.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientAlertFinderViewRepo : RepoBase, IPatientAlertFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientAlertFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "patientalertfinderview";
        }

        public Task<RepoServiceResult<List<PatientAlertFinderViewModel>>> GetForPatient(int patientId)
        {
            var url = $"{ServiceEndpoint}/patient/{patientId}";
            return repoUtil.Get<List<PatientAlertFinderViewModel>>(url);
        }
    }
}
