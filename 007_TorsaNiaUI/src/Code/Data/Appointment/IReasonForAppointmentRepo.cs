/*
 * Declares a text search for reasons for appointment, plus async read, save and delete of their
 * scheduling options.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IReasonForAppointmentRepo
{
	Task<RepoServiceResult<List<ReasonForAppointmentModel>>> Search(string searchText);
	/// <summary>
	/// reasonforApptId is nullable, while save and delete both take the whole options model rather
	/// than an id.
	/// </summary>
	Task<RepoServiceResult<List<ReasonForApptTypeSchedOptionsModel>>> GetOptionsForReasonForAppt(int? reasonforApptId);
	Task<RepoServiceResult<ReasonForApptTypeSchedOptionsModel>> SaveSchedulingOption(ReasonForApptTypeSchedOptionsModel model);
	Task<RepoServiceResult<NoValueResponse>> DeleteSchedulingOption(ReasonForApptTypeSchedOptionsModel model);
}
