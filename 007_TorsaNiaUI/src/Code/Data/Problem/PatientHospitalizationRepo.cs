/*
 * Repository for hospitalization entries on the "PatientHospitalization" endpoint, with shared
 * entity handling inherited from EntityRepoBase. GetDescriptions reads a list of strings from the
 * "/descriptions" sub-path.
 */
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientHospitalizationRepo : EntityRepoBase<PatientHospitalizationModel>, IPatientHospitalizationRepo
  {
    public PatientHospitalizationRepo(RepoUtil repoUtil)
        : base(repoUtil)
    {
      ServiceEndpoint = "PatientHospitalization";
    }

    public Task<RepoServiceResult<List<string>>> GetDescriptions()
    {
      var url = ServiceEndpoint + "/descriptions";
      return repoUtil.Get<List<string>>(url);
    }
  }
}
