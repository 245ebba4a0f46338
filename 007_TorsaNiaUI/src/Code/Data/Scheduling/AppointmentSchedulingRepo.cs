/*
 * Repository that fetches appointment scheduling results by passing search args and options to
 * repoUtil.Get under the AppointmentScheduling endpoint.
 */
using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Data.Scheduling;

public class AppointmentSchedulingRepo : RepoBase, IAppointmentSchedulingRepo
{
    private readonly RepoUtil repoUtil;

    public AppointmentSchedulingRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        this.ServiceEndpoint = "AppointmentScheduling";
    }

    public Task<RepoServiceResult<AppointmentSchedulingResultModel>> Get(ApptSchedulingSearchArgsModel searchArgs, RepoOptions options)
    {
        // A null ServiceEndpoint falls back to an empty string, so the generic call always
        // receives a non-null path.
        return repoUtil.Get<AppointmentSchedulingResultModel, ApptSchedulingSearchArgsModel>(ServiceEndpoint ?? "", searchArgs, options);
    }
}
