/*
 * Loads the notes for one injury through repoUtil, using a route such as
 * PatientInjuryNoteView/patientInjury/8.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientInjuryNoteViewRepo : RepoBase, IPatientInjuryNoteViewRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientInjuryNoteViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientInjuryNoteView";
        }
        public Task<RepoServiceResult<List<PatientInjuryNoteViewModel>>> GetForInjury(int patInjuryId)
        {
            return repoUtil.Get<List<PatientInjuryNoteViewModel>>($"{ServiceEndpoint}/patientInjury/{patInjuryId}");
        }
    }
}
