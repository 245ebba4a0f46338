/*
 * Extends the paged entity contract for group appointments with membership changes: adding a
 * patient, adding from a sign-up sheet and removing a patient. It also adds an allowable-change
 * check and series lookups.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IGroupApptRepo : IPagedEntityRepoBase<GroupApptModel, GroupApptSearchArgsModel>
{
	Task<RepoServiceResult<AllowableChangeResponseModel>> AllowableChange(GroupApptModel model);
	Task<RepoServiceResult<AddToGroupResultModel>> AddPatient(AddToGroupModel model);
	Task<RepoServiceResult<AddFromSignUpSheetResultModel>> AddFromSignUpSheet(AddFromSignUpSheetModel model);
	Task<RepoServiceResult<RemoveFromGroupResultModel>> RemovePatient(RemoveFromGroupModel model);
	/// <summary>
	/// apptId is nullable, while the series id is required.
	/// </summary>
	Task<RepoServiceResult<List<GroupApptModel>>> GetFromSeriesId(int apptSeriesId, int? apptId);
	/// <summary>
	/// divisionId is nullable, so null is an accepted argument.
	/// </summary>
	Task<RepoServiceResult<List<GroupAppointmentSeriesModel>>> GetSeriesFromDivisionId(int? divisionId);
	Task<RepoServiceResult<SingleValueResponse<bool>>> CheckIfFromSeriesInUse(int apptSeriesId);
}
