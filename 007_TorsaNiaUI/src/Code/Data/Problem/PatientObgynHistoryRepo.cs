/*
 * Repository for OB-GYN history entries on the "PatientObgynHistory" endpoint, with shared entity
 * handling inherited from EntityRepoBase. GetDescriptions reads a list of strings from the
 * "/descriptions" sub-path.
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientObgynHistoryRepo : EntityRepoBase<PatientObgynHistoryModel>, IPatientObgynHistoryRepo
  {
    public PatientObgynHistoryRepo(RepoUtil repoUtil)
        : base(repoUtil)
    {
      ServiceEndpoint = "PatientObgynHistory";
    }

    public Task<RepoServiceResult<List<string>>> GetDescriptions()
    {
      var url = ServiceEndpoint + "/descriptions";
      return repoUtil.Get<List<string>>(url);
    }
  }
}
