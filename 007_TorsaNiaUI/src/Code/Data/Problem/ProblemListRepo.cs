/*
 * Builds GET request paths under the ProblemList endpoint and hands them to RepoUtil. The three
 * requests fetch a patient's items, their items of one folder type, or their folder summaries.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Problem;

public class ProblemListRepo : RepoBase, IProblemListRepo
{
  private readonly RepoUtil repoUtil;

  public ProblemListRepo(RepoUtil repoUtil)
  {
    this.repoUtil = repoUtil;
    // Every request path below starts with this endpoint name.
    ServiceEndpoint = "ProblemList";
  }

  public Task<RepoServiceResult<List<ProblemListItemModel>>> GetForPatient(int patientId)
  {
    var req = $"{ServiceEndpoint}/{patientId}";
    return repoUtil.Get<List<ProblemListItemModel>>(req);
  }

  public Task<RepoServiceResult<List<ProblemListItemModel>>> GetForPatientAndType(int patientId, ProblemListFolderType type)
  {
    // The folder type is sent as its integer value. For example, patient 5 with a type whose value
    // is 3 gives "ProblemList/5/3".
    var req = $"{ServiceEndpoint}/{patientId}/{(int)type}";
    return repoUtil.Get<List<ProblemListItemModel>>(req);
  }

  public Task<RepoServiceResult<List<ProblemListFolderModel>>> GetFoldersForPatient(int patientId)
  {
    var req = $"{ServiceEndpoint}/folders/{patientId}";
    return repoUtil.Get<List<ProblemListFolderModel>>(req);
  }
}
