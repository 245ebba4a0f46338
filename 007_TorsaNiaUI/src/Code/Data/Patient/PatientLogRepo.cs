/*
 * Patient log repository whose operations all come from EntityRepoBase, pointed at the PatientLog
 * endpoint.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientLogRepo : EntityRepoBase<PatientLogModel>, IPatientLogRepo, IEntityRepoBase<PatientLogModel>
    {
        public PatientLogRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientLog";
        }
    }
}
