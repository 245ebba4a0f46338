/*
 * Adds to the paged entity contract a check that reports which changes are allowed for an admin
 * appointment model.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAdminApptRepo : IPagedEntityRepoBase<AdminApptModel, AdminApptSearchArgsModel>
{
	Task<RepoServiceResult<AllowableChangeResponseModel>> AllowableChange(AdminApptModel model);
}
