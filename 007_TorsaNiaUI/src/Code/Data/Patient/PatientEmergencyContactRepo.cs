/*
 * Emergency contact repository. It inherits the entity operations from EntityRepoBase, points them
 * at the PatientEmergencyContact endpoint, and adds one query per patient.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientEmergencyContactRepo : EntityRepoBase<PatientEmergencyContactModel>, IPatientEmergencyContactRepo, IEntityRepoBase<PatientEmergencyContactModel>
    {
        public PatientEmergencyContactRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientEmergencyContact";
        }
        /// <summary>
        /// Lists one patient's contacts; patientId 42 gives the route
        /// PatientEmergencyContact/list/42.
        /// </summary>
        public Task<RepoServiceResult<List<PatientEmergencyContactModel>>> ListForPatient(int patientId)
        {
            var url = $"{ServiceEndpoint}/list/{patientId}";
            return repoUtil.Get<List<PatientEmergencyContactModel>>(url);
        }
    }
}
