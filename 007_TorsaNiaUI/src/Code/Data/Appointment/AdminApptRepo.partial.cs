
/*
 * Paged repository for admin appointments on the "AdminAppt" endpoint. Its one extra call posts a
 * model to "AdminAppt/AllowableChange" and returns the server's AllowableChangeResponseModel.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AdminApptRepo : PagedEntityRepoBase<AdminApptModel, AdminApptSearchArgsModel>, IAdminApptRepo
{
    public AdminApptRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "AdminAppt";
    }

    public Task<RepoServiceResult<AllowableChangeResponseModel>> AllowableChange(AdminApptModel model)
    {
        var endpoint = $"{ServiceEndpoint}/AllowableChange";
        return repoUtil.Post<AllowableChangeResponseModel, AdminApptModel>(model, endpoint);
    }
}
