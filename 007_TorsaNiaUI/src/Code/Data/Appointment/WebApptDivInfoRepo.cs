/*
 * Client for web appointment div info on the WebAppointmentDivInfo endpoint: list by reason for
 * appointment, save, and delete by id.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class WebApptDivInfoRepo : RepoBase, IWebApptDivInfoRepo
{
    protected readonly RepoUtil repoUtil;

    public WebApptDivInfoRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "WebAppointmentDivInfo";
    }

    public async Task<RepoServiceResult<List<WebAppointmentDivInfoModel>>> GetForReasonForAppt(int? reasonForAppointmentId)
    {
        // Example: 7 gives "WebAppointmentDivInfo/list/7"; a null id leaves the last path segment
        // empty.
        var url = $"{ServiceEndpoint}/list/{reasonForAppointmentId}";

        return await repoUtil.Get<List<WebAppointmentDivInfoModel>>(url);
    }

    public async Task<RepoServiceResult<WebAppointmentDivInfoModel>> Save(WebAppointmentDivInfoModel model)
    {
        // Falls back to an empty path if ServiceEndpoint is null.
        var url = ServiceEndpoint ?? "";

        // Existing models (IsNew false) go by PUT and new ones by POST, both to the bare endpoint.
        if (!model.IsNew)
        {
            return await repoUtil.Put<WebAppointmentDivInfoModel, WebAppointmentDivInfoModel>(model, url);
        }

        return await repoUtil.Post<WebAppointmentDivInfoModel, WebAppointmentDivInfoModel>(model, url);
    }

    public async Task<RepoServiceResult<NoValueResponse>> Delete(int id)
    {
        var url = $"{ServiceEndpoint}/{id}";

        return await repoUtil.Delete<NoValueResponse>(url);
    }
}
