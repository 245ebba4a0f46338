/*
 * Alert repo built on PagedEntityRepoBase, with two extra calls: fetching the tags for an alert
 * type and posting a batch of alerts.
 */
using TorsaNia.UI.Code.Data.PrivateNote;

namespace TorsaNia.UI.Code.Data.Patient
{

    public class PatientAlertRepo : PagedEntityRepoBase<PatientAlertModel, PatientAlertFinderSearchArgsModel>,
        IPatientAlertRepo
    {
        public PatientAlertRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientAlert";
        }

        public Task<RepoServiceResult<List<PatientAlertTagModel>>> GetAlertTagsByType(PatientAlertType type)
        {
            // The enum goes into the path by its member name, not its number.
            var url = $"{ServiceEndpoint}/tags/{type}";
            return repoUtil.Get<List<PatientAlertTagModel>>(url);
        }

        public Task<RepoServiceResult<NoValueResponse>> SaveBatchAlerts(PatientAlertBatchModel batch)
        {
            // The batch posts to PatientAlert/batch; only success or failure comes back.
            var url = $"{ServiceEndpoint}/batch";
            return repoUtil.Post<NoValueResponse, PatientAlertBatchModel>(batch, url);
        }
    }
}
