/*
 * Client for web appointment forms on WebAppointmentForm, with the same shape as the div info
 * repository: list per reason for appointment, save by PUT or POST on IsNew, and delete by id.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class WebApptFormRepo : RepoBase, IWebApptFormRepo
{
    protected readonly RepoUtil repoUtil;

    public WebApptFormRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;

        ServiceEndpoint = "WebAppointmentForm";
    }

    public async Task<RepoServiceResult<List<WebAppointmentFormModel>>> GetForReasonForAppt(int reasonForAppointmentId)
    {
        // Example: id 3 requests "WebAppointmentForm/list/3".
        var url = $"{ServiceEndpoint}/list/{reasonForAppointmentId}";

        return await repoUtil.Get<List<WebAppointmentFormModel>>(url);
    }

    public async Task<RepoServiceResult<WebAppointmentFormModel>> Save(WebAppointmentFormModel model)
    {
        var url = ServiceEndpoint ?? "";

        // IsNew false means PUT to update; otherwise POST creates.
        if (!model.IsNew)
        {
            return await repoUtil.Put<WebAppointmentFormModel, WebAppointmentFormModel>(model, url);
        }

        return await repoUtil.Post<WebAppointmentFormModel, WebAppointmentFormModel>(model, url);
    }

    public async Task<RepoServiceResult<NoValueResponse>> Delete(int id)
    {
        // Sends DELETE to "WebAppointmentForm/{id}" and reads back a NoValueResponse.
        var url = $"{ServiceEndpoint}/{id}";

        return await repoUtil.Delete<NoValueResponse>(url);
    }
}
