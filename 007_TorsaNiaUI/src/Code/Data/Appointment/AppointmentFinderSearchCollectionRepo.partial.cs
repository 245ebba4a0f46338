/*
 * Reads the appointment finder's search collection in a single call. Get passes the fixed
 * "appointmentFinderSearchCollection" endpoint to repoUtil, with no id or arguments.
 */
namespace TorsaNia.UI.Code.Data.Appointment;
public class AppointmentFinderSearchCollectionRepo : RepoBase, IAppointmentFinderSearchCollectionRepo
{
    private readonly RepoUtil repoUtil;
    public AppointmentFinderSearchCollectionRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "appointmentFinderSearchCollection";
    }

    public Task<RepoServiceResult<AppointmentFinderSearchCollectionModel>> Get()
    {
        return repoUtil.Get<AppointmentFinderSearchCollectionModel>(ServiceEndpoint);
    }
}
