/*
 * Declares a scheduling cache that returns items for a view range around an anchor date; each item
 * has an optional day and id.
 */
namespace TorsaNia.UI.Code.Scheduling
{
    public enum BucketType { Fetch, Update };


    public interface ISchedulingCacheItem
    {
        DateTime? Day { get; }
        int? Id { get; }
    }

    public interface ISchedulingCache<T> where T : ISchedulingCacheItem
    {
        Task<List<T>> GetDates(ViewRange range, DateTime anchorDate);
    }
}
