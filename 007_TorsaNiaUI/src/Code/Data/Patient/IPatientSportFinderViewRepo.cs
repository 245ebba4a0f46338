/*
 * Lists sport finder view rows for one patient id.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientSportFinderViewRepo
{
    Task<RepoServiceResult<List<PatientSportFinderViewModel>>> GetForPatient(int patientId);
}
