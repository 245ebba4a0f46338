/*
 * Declares async read, save and delete of web appointment division info.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IWebApptDivInfoRepo
{
	/// <summary>
	/// The reason id is nullable here, unlike in IWebApptFormRepo.GetForReasonForAppt.
	/// </summary>
	Task<RepoServiceResult<List<WebAppointmentDivInfoModel>>> GetForReasonForAppt(int? reasonForAppointmentId);
	Task<RepoServiceResult<WebAppointmentDivInfoModel>> Save(WebAppointmentDivInfoModel model);
	Task<RepoServiceResult<NoValueResponse>> Delete(int id);
}
