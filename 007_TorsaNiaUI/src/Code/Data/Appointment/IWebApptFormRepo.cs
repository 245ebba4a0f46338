/*
 * Declares async read, save and delete of web appointment forms.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IWebApptFormRepo
{
	/// <summary>
	/// This takes a non-nullable reason id, unlike the nullable one in
	/// IWebApptDivInfoRepo.GetForReasonForAppt.
	/// </summary>
	Task<RepoServiceResult<List<WebAppointmentFormModel>>> GetForReasonForAppt(int reasonForAppointmentId);
	Task<RepoServiceResult<WebAppointmentFormModel>> Save(WebAppointmentFormModel model);
	Task<RepoServiceResult<NoValueResponse>> Delete(int id);
}
