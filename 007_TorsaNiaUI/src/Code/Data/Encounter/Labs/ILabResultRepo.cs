/*
 * Extends the paged entity base for lab results with three calls: building a new LabResultModel
 * from a lab id, toggling publish, and fetching results HTML as a single string.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public interface ILabResultRepo : IPagedEntityRepoBase<LabResultModel, LabResultSearchArgsModel>
{
    Task<RepoServiceResult<LabResultModel>> GetNewModelFromLab(int labId);
    Task<RepoServiceResult<LabResultModel>> TogglePublish(LabResultTogglePublishModel model);
    /// <summary>
    /// labResultDetailId is optional and defaults to null, so callers may pass only the lab result
    /// id.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<string>>> GetResultsHtml(int labResultId, int? labResultDetailId = null);
}
