/*
 * Searches the injury finder by passing the args to repoUtil with the bare PatientInjuryFinderView
 * endpoint as the route. It returns the pending list of rows.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientInjuryFinderViewRepo : RepoBase, IPatientInjuryFinderViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientInjuryFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientInjuryFinderView";
        }
        public Task<RepoServiceResult<List<PatientInjuryFinderViewModel>>> Search(PatientInjuryFinderViewSearchArgsModel args)
        {
            return repoUtil.Get<List<PatientInjuryFinderViewModel>, PatientInjuryFinderViewSearchArgsModel>(ServiceEndpoint, args);
        }
    }
}
