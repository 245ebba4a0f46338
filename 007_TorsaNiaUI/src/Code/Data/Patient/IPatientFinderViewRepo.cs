/*
 * Searches patient finder rows and reads or updates a most-recent list. UpdateMostRecent takes one
 * patient id. GetMostRecent takes no argument.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientFinderViewRepo
{
    Task<RepoServiceResult<List<PatientFinderView>>> Get(PatientFinderSearchArgsModel argsModel);

    Task<RepoServiceResult<List<PatientFinderView>>> GetMostRecent();
    Task<RepoServiceResult<NoValueResponse>> UpdateMostRecent(int patientId);
}
