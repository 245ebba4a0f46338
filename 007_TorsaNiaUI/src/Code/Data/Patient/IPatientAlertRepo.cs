/*
 * Extends paged patient alert storage with a tag list for one alert type and a batch save.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientAlertRepo : IPagedEntityRepoBase<PatientAlertModel, PatientAlertFinderSearchArgsModel>
{
    Task<RepoServiceResult<List<PatientAlertTagModel>>> GetAlertTagsByType(PatientAlertType type);
    /// <summary>
    /// Saves the whole batch in one call and returns no value.
    /// </summary>
    Task<RepoServiceResult<NoValueResponse>> SaveBatchAlerts(PatientAlertBatchModel batch);
}
