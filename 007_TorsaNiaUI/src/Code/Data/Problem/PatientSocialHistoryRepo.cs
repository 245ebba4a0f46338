/*
 * Repository for social-history entries on the "PatientSocialHistory" endpoint, with shared entity
 * handling inherited from EntityRepoBase. GetDescriptions reads a list of strings from the
 * "/descriptions" sub-path.
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientSocialHistoryRepo : EntityRepoBase<PatientSocialHistoryModel>, IPatientSocialHistoryRepo
  {
    public PatientSocialHistoryRepo(RepoUtil repoUtil)
      : base(repoUtil)
    {
      ServiceEndpoint = "PatientSocialHistory";
    }

    public Task<RepoServiceResult<List<string>>> GetDescriptions()
    {
      var url = ServiceEndpoint + "/descriptions";
      return repoUtil.Get<List<string>>(url);
    }
  }
}
