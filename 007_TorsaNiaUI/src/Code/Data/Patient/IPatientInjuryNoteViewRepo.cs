/*
 * Lists the note view rows for one patient injury id.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientInjuryNoteViewRepo
{
    Task<RepoServiceResult<List<PatientInjuryNoteViewModel>>> GetForInjury(int patInjuryId);
}
