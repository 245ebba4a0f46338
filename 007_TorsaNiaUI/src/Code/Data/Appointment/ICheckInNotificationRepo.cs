/*
 * Declares an async query for check-in notifications by argument model, plus an async read of the
 * Enabled flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface ICheckInNotificationRepo
{
	Task<RepoServiceResult<List<CheckInNotificationModel>>> Get(CheckInNotificationArgModel notificationArg);
	Task<RepoServiceResult<SingleValueResponse<bool>>> Enabled();
}
