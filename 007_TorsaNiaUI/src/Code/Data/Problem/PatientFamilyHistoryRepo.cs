/*
 * Repository for family-history entries on the "PatientFamilyHistory" endpoint, with shared entity
 * handling inherited from EntityRepoBase. GetDescriptions reads a list of strings from the
 * "/descriptions" sub-path.
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientFamilyHistoryRepo : EntityRepoBase<PatientFamilyHistoryModel>, IPatientFamilyHistoryRepo
  {
    public PatientFamilyHistoryRepo(RepoUtil repoUtil)
      : base(repoUtil)
    {
      ServiceEndpoint = "PatientFamilyHistory";
    }
        
    public Task<RepoServiceResult<List<string>>> GetDescriptions()
    {
      var url = ServiceEndpoint + "/descriptions";
      return repoUtil.Get<List<string>>(url);
    }
  }
}
