/*
 * Reads appointment tags from "AppointmentTag". Get appends the tag id to the path, while
 * GetAppointmentTags calls the bare endpoint for the full list.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class AppointmentTagRepo : RepoBase, IAppointmentTagRepo
{
    private readonly RepoUtil repoUtil;

    public AppointmentTagRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "AppointmentTag";
    }

    public Task<RepoServiceResult<AppointmentTagModel>> Get(int id)
    {
        var endpoint = $"{ServiceEndpoint}/{id}";
        return repoUtil.Get<AppointmentTagModel>(endpoint);
    }

    public Task<RepoServiceResult<List<AppointmentTagModel>>> GetAppointmentTags()
    {
        var endpoint = $"{ServiceEndpoint}";
        return repoUtil.Get<List<AppointmentTagModel>>(endpoint);
    }
}
