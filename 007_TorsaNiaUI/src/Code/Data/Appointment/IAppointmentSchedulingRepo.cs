/*
 * Declares one async scheduling query that takes search args plus RepoOptions and returns a
 * scheduling result model.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Scheduling;

namespace TorsaNia.UI.Code.Data.Appointment;

public interface IAppointmentSchedulingRepo
{
    Task<RepoServiceResult<AppointmentSchedulingResultModel>> Get(ApptSchedulingSearchArgsModel searchArgs,
        RepoOptions options);
}
