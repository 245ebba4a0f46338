/*
 * Lists log finder view rows for one patient id.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientLogFinderViewRepo
{
    Task<RepoServiceResult<List<PatientLogFinderViewModel>>> GetForPatient(int patientId);
}
