/*
 * Adds lab-result calls to the paged entity repo base on the "LabResult" route: a new result
 * prefilled from a lab, a publish toggle and the rendered results HTML.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Logging;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultRepo : PagedEntityRepoBase<LabResultModel, LabResultSearchArgsModel>, ILabResultRepo
{
    public LabResultRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "LabResult";
    }

    public Task<RepoServiceResult<LabResultModel>> GetNewModelFromLab(int labId)
    {
        // For lab 8 this is "LabResult/newModel/8".
        var serviceEndpoint = $"{ServiceEndpoint}/newModel/{labId}";

        return repoUtil.Get<LabResultModel>(serviceEndpoint);
    }

    public Task<RepoServiceResult<LabResultModel>> TogglePublish(LabResultTogglePublishModel model)
    {
        var url = ServiceEndpoint + "/togglepublish";
        return repoUtil.Put<LabResultModel, LabResultTogglePublishModel>(model, url);
    }

    public Task<RepoServiceResult<SingleValueResponse<string>>> GetResultsHtml(int labResultId, int? labResultDetailId = null)
    {
        var url = $"{ServiceEndpoint}/{labResultId}/resultsHtml";
        // Result 7 alone gives "LabResult/7/resultsHtml"; with detail 15 it becomes
        // "LabResult/7/resultsHtml/15".
        if (labResultDetailId.HasValue)
            url += $"/{labResultDetailId}";
        return repoUtil.Get<SingleValueResponse<string>>(url);
    }
}
