/*
 * Injury note repository; all operations come from EntityRepoBase, pointed at the
 * PatientInjuryNote endpoint.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientInjuryNoteRepo : EntityRepoBase<PatientInjuryNoteModel>, IPatientInjuryNoteRepo, IEntityRepoBase<PatientInjuryNoteModel>
    {
        public PatientInjuryNoteRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientInjuryNote";
        }
    }
}
