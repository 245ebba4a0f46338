/*
 * Repository for trauma entries on the "PatientTrauma" endpoint, with shared entity handling
 * inherited from EntityRepoBase. GetDescriptions reads a list of strings from "/descriptions".
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientTraumaRepo : EntityRepoBase<PatientTraumaModel>, IPatientTraumaRepo
  {
    public PatientTraumaRepo(RepoUtil repoUtil)
        : base(repoUtil)
    {
      ServiceEndpoint = "PatientTrauma";
    }

    public Task<RepoServiceResult<List<string>>> GetDescriptions()
    {
      var url = ServiceEndpoint + "/descriptions";
      return repoUtil.Get<List<string>>(url);
    }
  }
}
