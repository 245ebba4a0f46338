/*
 * Declares reads of a patient's problem list, either whole or filtered to one folder type, and a
 * separate read of the patient's folders.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Problem;

public interface IProblemListRepo
{
    Task<RepoServiceResult<List<ProblemListItemModel>>> GetForPatient(int patientId);
    Task<RepoServiceResult<List<ProblemListItemModel>>> GetForPatientAndType(int patientId, ProblemListFolderType type);
    Task<RepoServiceResult<List<ProblemListFolderModel>>> GetFoldersForPatient(int patientId);
}
