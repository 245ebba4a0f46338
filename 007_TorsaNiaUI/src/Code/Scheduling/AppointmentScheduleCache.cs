/*
 * Loads appointments into the scheduling cache by turning a date bucket into an appointment search
 * and wrapping the repository result as cache items. FirstFetch and UpdateFetch query the same
 * repository and differ only in the update-date filter and in passing deleted ids back.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Scheduling;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Scheduling;

public class AppointmentScheduleCache : SchedulingCacheBase<AppointmentSchedulingModel>
{
    private readonly IAppointmentSchedulingRepo repo;

    public AppointmentScheduleCache(IAppointmentSchedulingRepo repo, ITimeRepo timeRepo) : base(timeRepo)
    {
        this.repo = repo;
    }

    /// <summary>
    /// Adds minLastUpdateDate to the search and passes the deleted appointment ids through. A
    /// failed call gives Success false, null Data and an empty Deletes list.
    /// </summary>
    public override async Task<(bool Success, List<ISchedulingCacheItem>? Data, List<int> Deletes)> UpdateFetch(DateBucket range, DateTime minLastUpdateDate)
    {
        var searchArgs = new ApptSchedulingSearchArgsModel { StartDate = range.Start, EndDate = range.End, UpdateDate = minLastUpdateDate };
        var result = await repo.Get(searchArgs, options);
        return result.Success
            ? (Success: true, Data: result.Result.Appointments.Cast<ISchedulingCacheItem>().ToList(), Deletes: result.Result.DeleteAppointments)
            : (Success: false, Data: null, Deletes: []);
    }

    /// <summary>
    /// Searches the whole bucket range with no update-date filter. A failed call gives Success
    /// false and null Data.
    /// </summary>
    public override async Task<(bool Success, List<ISchedulingCacheItem>? Data)> FirstFetch(DateBucket range)
    {
        var searchArgs = new ApptSchedulingSearchArgsModel { StartDate = range.Start, EndDate = range.End };
        var result = await repo.Get(searchArgs, options);
        return result.Success ? (Success: true, Data: result.Result.Appointments.Cast<ISchedulingCacheItem>().ToList()) : (Success: false, Data: null);
    }

    public override string CachedItemName => "Appointments";
}
