/*
 * Declares the async operations on a single appointment: reading it, cancelling it, undoing a
 * cancel or bump, deleting it, and reading or changing its recurrence. Most results come wrapped
 * in RepoServiceResult, but the two recurrence checks return a bare bool instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentRepo
{
	Task<RepoServiceResult<AppointmentModel>> Get(int appointmentId);
	Task<RepoServiceResult<SingleValueResponse<string>>> GetAppointmentInfo(int appointmentId);
	/// <summary>
	/// divAccessId is nullable, so callers may pass null.
	/// </summary>
	Task<RepoServiceResult<List<ReasonForAppointmentModel>>> GetAppointmentReasonsByDivAccessId(int? divAccessId);
	Task<RepoServiceResult<ApptCancelResultModel>> Cancel(ApptCancelModel model);
	Task<RepoServiceResult<ApptUndoCancelResultModel>> UndoCancel(ApptUndoCancelModel model);
	/// <summary>
	/// This is an overload of Cancel; the compiler picks it when the argument's static type is
	/// AdminApptCancelModel, and both overloads return ApptCancelResultModel.
	/// </summary>
	Task<RepoServiceResult<ApptCancelResultModel>> Cancel(AdminApptCancelModel model);
	Task<RepoServiceResult<ApptUndoBumpResultModel>> UndoBump(ApptUndoBumpModel model);
	Task<RepoServiceResult<ApptDeleteResultModelBase>> Delete(ApptDeleteModelBase model);
	Task<bool> HasRecurrencePatternStorage(int appointmentId);
	Task<bool> CanChangeRecurrence(int appointmentId);
	Task<RepoServiceResult<RecurrencePatternModel>> GetRecurrence(int appointmentId);
	Task<RepoServiceResult<ApptChangeRecurrenceResultModel>> ChangeRecurrence(ApptChangeRecurrenceModel modelBase);
    Task<RepoServiceResult<SingleValueResponse<string>>> GetSchedulingHint(int appointmentId);
}
