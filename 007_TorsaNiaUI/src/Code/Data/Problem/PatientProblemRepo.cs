/*
 * Repository for patient problems on the "PatientProblem" endpoint, inheriting entity handling
 * from EntityRepoBase. Its extra calls post linked items, post a problem review that returns an
 * EncounterModel, and ask the server whether a diagnosis code may be added for a patient.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Navigation;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class PatientProblemRepo : EntityRepoBase<PatientProblemModel>, IPatientProblemRepo
  {
    public PatientProblemRepo(RepoUtil repoUtil)
      : base(repoUtil)
    {
      ServiceEndpoint = "PatientProblem";
    }

    /// <summary>
    /// Posts the model to "PatientProblem/linkItems". The reply carries no value.
    /// </summary>
    public Task<RepoServiceResult<NoValueResponse>> LinkItems(AddProblemLinkedItemsModel model)
    {
      var url = ServiceEndpoint + "/linkItems";
      return repoUtil.Post<NoValueResponse, AddProblemLinkedItemsModel>(model, url);
    }

    /// <summary>
    /// Posts the review to "PatientProblem/review" and returns the encounter the server sends back.
    /// </summary>
    public Task<RepoServiceResult<EncounterModel>> ReviewProblems(ProblemReviewModel model)
    {
      var url = ServiceEndpoint + "/review";
      return repoUtil.Post<EncounterModel, ProblemReviewModel>(model, url);
    }

    public Task<RepoServiceResult<SingleValueResponse<bool>>> CanAddProblemForDiagCode(int patientId, string code)
    {
      var url = ServiceEndpoint + "/CanAddProblemForDiagCode";
      // The anonymous object passes patientId and code to QueryStringHelper to build the URL that
      // the GET uses.
      url = QueryStringHelper.ObjectToQueryString(url, new { patientId, code});
      return repoUtil.Get<SingleValueResponse<bool>>(url);
    }
  }
}
