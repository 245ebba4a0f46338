/*
 * Holds cached scheduling items together with the time they were last fetched.
 */
namespace TorsaNia.UI.Code.Scheduling;

public class DateCache
{
    public DateTime LastFetchDateTime { get; set; }
    public List<ISchedulingCacheItem> Data { get; set; } = new();
}
