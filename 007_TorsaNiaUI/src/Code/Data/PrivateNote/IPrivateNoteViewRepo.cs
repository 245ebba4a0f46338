/*
 * Returns one patient's private note view models as a list wrapped in RepoServiceResult.
 */
namespace TorsaNia.UI.Code.Data.PrivateNote;

public interface IPrivateNoteViewRepo
{
    Task<RepoServiceResult<List<PrivateNoteViewModel>>> GetForPatient(int patientId);
}
