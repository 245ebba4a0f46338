/*
 * Declares async reads of appointment types by id, by search args, or by division and reason. It
 * also reads the per-user appointment length and saves or deletes type-division links.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentTypeRepo
{
	Task<RepoServiceResult<AppointmentTypeModel>> Get(int id);
	Task<RepoServiceResult<List<AppointmentTypeModel>>> GetAppointmentTypes(AppointmentTypeSearchArgsModel args);
	Task<RepoServiceResult<AppointmentTypeModel>> GetApptTypeByDivisionAndReason(int divisionId, int reasonId);
	/// <summary>
	/// The length comes back as a nullable int inside SingleValueResponse, so null is a possible
	/// value.
	/// </summary>
	Task<RepoServiceResult<SingleValueResponse<int?>>> GetUserApptLength(int primaryProviderId, int divisionId, int appointmentTypeId);
	/// <summary>
	/// apptTypeId is nullable, so callers may pass null.
	/// </summary>
	Task<RepoServiceResult<List<ApptTypeDivisionModel>>> GetAppointmentTypeDivisions(int? apptTypeId);
	Task<RepoServiceResult<ApptTypeDivisionModel>> SaveApptTypeDivision(ApptTypeDivisionModel apptType);
	Task<RepoServiceResult<NoValueResponse>> DeleteApptTypeDivision(int apptTypeDivId);
}
