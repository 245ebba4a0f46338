/*
 * Searches patient image views by sending the search args to the PatientImageView endpoint through
 * repoUtil.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientImageViewRepo: RepoBase, IPatientImageViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientImageViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientImageView";
        }
        public Task<RepoServiceResult<List<PatientImageViewModel>>> Search(PatientImageViewSearchArgsModel args)
        {
            // Uses an empty route if ServiceEndpoint has been set to null.
            var url = ServiceEndpoint ?? "";
            return repoUtil.Get<List<PatientImageViewModel>, PatientImageViewSearchArgsModel>(url, args);
        }
    }
}
