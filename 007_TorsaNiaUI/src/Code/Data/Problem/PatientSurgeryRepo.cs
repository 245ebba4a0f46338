/*
 * Repository for surgery entries on the "PatientSurgery" endpoint, with shared entity handling
 * inherited from EntityRepoBase. GetDescriptions reads a list of strings from the "/descriptions"
 * sub-path.
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientSurgeryRepo : EntityRepoBase<PatientSurgeryModel>, IPatientSurgeryRepo
  {
    public PatientSurgeryRepo(RepoUtil repoUtil)
      : base(repoUtil)
    {
      ServiceEndpoint = "PatientSurgery";
    }

    public Task<RepoServiceResult<List<string>>> GetDescriptions()
    {
      var url = ServiceEndpoint + "/descriptions";
      return repoUtil.Get<List<string>>(url);
    }
  }
}
