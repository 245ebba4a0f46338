/*
 * Fetches patient eligibility rows. Get appends /list to the PatientEligibilityView endpoint and
 * passes that route, together with the search args, to repoUtil. It returns the pending list
 * result.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientEligibilityViewRepo : RepoBase, IPatientEligibilityViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientEligibilityViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientEligibilityView";
        }
        public Task<RepoServiceResult<List<PatientEligibilityViewModel>>> Get(PatientEligibilitySearchArgsModel args)
        {
            var url = $"{ServiceEndpoint}/list";
            return repoUtil.Get<List<PatientEligibilityViewModel>, PatientEligibilitySearchArgsModel>(url, args);
        }
    }
}
