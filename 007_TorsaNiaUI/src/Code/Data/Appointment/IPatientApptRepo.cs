/*
 * Extends the paged entity contract for patient appointments with visit-state steps keyed by
 * patient appointment id. These cover no-show, check-in and its undo, check-out, and paired in and
 * out calls for exam and triage. It also reads the series, checks allowable changes and changes
 * the tag or location.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IPatientApptRepo : IPagedEntityRepoBase<PatientApptModel, PatientApptSearchArgsModel>
{
    Task<RepoServiceResult<NoValueResponse>> ToggleNoShow(int patientApptId, bool noShow);
    /// <summary>
    /// Unlike the other state steps, which return NoValueResponse, check-in returns a
    /// CheckInResultModel.
    /// </summary>
    Task<RepoServiceResult<CheckInResultModel>> CheckIn(int patientApptId);
    Task<RepoServiceResult<NoValueResponse>> UndoCheckIn(int patientApptId);
    Task<RepoServiceResult<NoValueResponse>> CheckOut(int patientApptId);
    Task<RepoServiceResult<NoValueResponse>> ExamIn(int patientApptId);
    Task<RepoServiceResult<NoValueResponse>> ExamOut(int patientApptId);
    Task<RepoServiceResult<NoValueResponse>> TriageIn(int patientApptId);
    Task<RepoServiceResult<NoValueResponse>> TriageOut(int patientApptId);
    Task<RepoServiceResult<PatAppointmentSeriesModel>> Series(int patientApptId);
    Task<RepoServiceResult<AllowableChangeResponseModel>> AllowableChange(PatientApptModel model);
    Task<RepoServiceResult<NoValueResponse>> ChangeApptTagAndLocation(ApplyTagModel model);
	/// <summary>
	/// locationId is nullable, so null is an accepted argument.
	/// </summary>
	Task<RepoServiceResult<NoValueResponse>> ChangeLocation(int apptId, int? locationId);
}
