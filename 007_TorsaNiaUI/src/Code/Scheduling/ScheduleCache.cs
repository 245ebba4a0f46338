/*
 * Loads schedules into the scheduling cache by turning a date bucket into a schedule search and
 * wrapping the repository result as cache items. The repository result here is the schedule list
 * itself, with no deleted ids alongside it. Both fetches use the same search and differ only in
 * the update-date filter.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Scheduling;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Scheduling;

public class ScheduleCache : SchedulingCacheBase<ScheduleModel>
{
    private readonly IScheduleRepo repo;

    public ScheduleCache(IScheduleRepo repo, ITimeRepo timeRepo) : base(timeRepo)
    {
        this.repo = repo;
    }

    public override async Task<(bool Success, List<ISchedulingCacheItem>? Data)> FirstFetch(DateBucket range)
    {
        var searchArgs = new ScheduleSearchArgsModel { StartDate = range.Start, EndDate = range.End };
        var result = await repo.Get(searchArgs, options);
        return result.Success ? (Success: true, Data: result.Result.Cast<ISchedulingCacheItem>().ToList()) : (Success: false, Data: null);
    }

    /// <summary>
    /// Filters by minLastUpdateDate but always returns an empty Deletes list, so an update fetch
    /// never reports removed schedules. A failed call gives Success false and null Data.
    /// </summary>
    public override async Task<(bool Success, List<ISchedulingCacheItem>? Data, List<int> Deletes)> UpdateFetch(DateBucket range, DateTime minLastUpdateDate)
    {
        var searchArgs = new ScheduleSearchArgsModel { StartDate = range.Start, EndDate = range.End, UpdateDate = minLastUpdateDate };
        var result = await repo.Get(searchArgs, options);
        return result.Success
            ? (Success: true, Data: result.Result.Cast<ISchedulingCacheItem>().ToList(), Deletes: [])
            : (Success: false, Data: null, Deletes: []);
    }

    public override string CachedItemName => "Schedules";
}
