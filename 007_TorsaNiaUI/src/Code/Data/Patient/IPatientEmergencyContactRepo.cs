/*
 * Adds to the emergency contact entity repository a list of contacts for one patient.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientEmergencyContactRepo : IEntityRepoBase<PatientEmergencyContactModel>
{
    Task<RepoServiceResult<List<PatientEmergencyContactModel>>> ListForPatient(int patientId);
}
