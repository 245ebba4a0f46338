/*
 * Lists the alert finder view rows for one patient id.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientAlertFinderViewRepo
{
    Task<RepoServiceResult<List<PatientAlertFinderViewModel>>> GetForPatient(int patientId);
}
