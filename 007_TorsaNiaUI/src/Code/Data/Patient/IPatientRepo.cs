/*
 * Extends paged patient storage with three calls: one returns a patient picture, one checks access
 * to a single patient, and one checks many patient ids for restricted access.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientRepo : IPagedEntityRepoBase<PatientModel, PatientSearchArgsModel>
{
    Task<RepoServiceResult<PatientPictureModel>> GetImage(int id);
    Task<RepoServiceResult<SingleValueResponse<bool>>> CanAccess(int patientId);
    /// <summary>
    /// The id list holds nullable ints, so null entries may be passed.
    /// </summary>
    Task<RepoServiceResult<List<PatientRestrictedAccessCheckModel>>>GetInaccessible(List<int?> patientIds);
}
