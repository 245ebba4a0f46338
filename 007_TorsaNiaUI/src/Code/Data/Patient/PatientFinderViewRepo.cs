/*
 * Runs patient finder searches against the patientfinderview endpoint, and reads or records the
 * most recently used patients.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientFinderViewRepo : RepoBase, IPatientFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "patientfinderview";
        }
        public Task<RepoServiceResult<List<PatientFinderView>>> Get(PatientFinderSearchArgsModel argsModel)
        {
            // The search args go out with the bare endpoint as the route, with no extra segment.
            return repoUtil.Get<List<PatientFinderView>, PatientFinderSearchArgsModel>(ServiceEndpoint, argsModel);
        }
        public Task<RepoServiceResult<List<PatientFinderView>>> GetMostRecent()
        {
            var url = ServiceEndpoint + "/MostRecent";
            return repoUtil.Get<List<PatientFinderView>>(url);
        }
        /// <summary>
        /// Marks a patient as most recent by posting to a route such as
        /// patientfinderview/MostRecent/42. It sends no model and expects no value back.
        /// </summary>
        public Task<RepoServiceResult<NoValueResponse>> UpdateMostRecent(int patientId)
        {
            var url = $"{ServiceEndpoint}/MostRecent/{patientId}";
            return repoUtil.Post<NoValueResponse>(url);
        }
    }
}
