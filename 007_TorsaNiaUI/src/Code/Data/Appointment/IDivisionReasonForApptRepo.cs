/*
 * Declares async operations on division reason-for-appointment records: a read by optional reason
 * id, and saves of a scheduling option and a self-check-in setting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IDivisionReasonForApptRepo
{
	Task<RepoServiceResult<List<DivisionReasonForApptModel>>> GetDivReasonForAppt(int? reasonforApptId);
	/// <summary>
	/// This takes and returns the same model type as
	/// IReasonForAppointmentRepo.SaveSchedulingOption.
	/// </summary>
	Task<RepoServiceResult<ReasonForApptTypeSchedOptionsModel>> SaveSchedulingOption(ReasonForApptTypeSchedOptionsModel model);
	Task<RepoServiceResult<DivisionReasonForApptModel>> SaveSelfCheckIn(DivisionReasonForApptModel model);
}
