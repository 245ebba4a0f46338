/*
 * Turns a view range and a date into start and end dates. It then splits that span into runs of
 * consecutive days, marking runs that are already cached as Update buckets and the rest as Fetch
 * buckets. GetRange drops the time of day before computing. Bucketize calls the supplied inCache
 * check once for each day. DateBucket carries each run and can test whether a date falls inside
 * it.
 */
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.UI.Code.Scheduling;

public static class DateRangeBuilder
{
    public static DateRangeResult GetRange(ViewRange range, DateTime date)
    {
        var ret = new DateRangeResult();
        date = date.Date;
        switch (range)
        {
            case ViewRange.Day:
                ret.StartDate = date;
                ret.EndDate = date;
                break;

            case ViewRange.Week:
                if (date.DayOfWeek != DayOfWeek.Sunday)
                {
                    // Steps back to Sunday. A Wednesday (DayOfWeek 3) moves back 3 days, and the
                    // week ends six days later on Saturday.
                    date = date.AddDays(((int)date.DayOfWeek - (int)DayOfWeek.Sunday) * -1);
                }
                ret.StartDate = date;
                ret.EndDate = date.AddDays(6);
                break;

            case ViewRange.WorkWeek:
                if (date.DayOfWeek != DayOfWeek.Monday)
                {
                    // Moves to Monday. Wednesday (3) gives 1 - 3 = -2 days and Saturday (6) gives
                    // -5. Sunday (0) gives +1, which is the Monday after it.
                    date = date.AddDays(1 - (int)date.DayOfWeek);
                }
                ret.StartDate = date;
                ret.EndDate = date.AddDays(4);
                break;

            default:
                throw new DravivelException($"Unexpected ViewRange {range}.");
        }
        return ret;
    }

    /// <summary>
    /// Example for days 1 to 5 where only days 2 and 3 are cached: Fetch 1-1, then Update 2-3, then
    /// Fetch 4-5. Each bucket closes on the day before the cache state flips.
    /// </summary>
    public static List<DateBucket> Bucketize(DateRangeResult dr, Func<DateTime, bool> inCache)
    {
        var dtCur = dr.StartDate.Date;
        var list = new List<DateBucket>();
        var bucket = new DateBucket
        {
            Start = dtCur,
            BucketType = inCache(dtCur) ? BucketType.Update : BucketType.Fetch,
        };

        dtCur = dtCur.AddDays(1);
        while (dtCur <= dr.EndDate.Date)
        {
            var c = inCache(dtCur);
            if (!c && bucket.BucketType == BucketType.Update)
            {
                bucket.End = dtCur.AddDays(-1);
                list.Add(bucket);
                bucket = new DateBucket() { Start = dtCur, BucketType = BucketType.Fetch };
            }
            else if (c && bucket.BucketType == BucketType.Fetch)
            {
                bucket.End = dtCur.AddDays(-1);
                list.Add(bucket);
                bucket = new DateBucket() { Start = dtCur, BucketType = BucketType.Update };
            }
            dtCur = dtCur.AddDays(1);
        }

        if (bucket != null)
        {
            // The loop leaves dtCur one day past the end, so End lands on the last day. If EndDate
            // is before StartDate, the result is a single bucket that starts and ends on
            // StartDate.
            bucket.End = dtCur.AddDays(-1);
            list.Add(bucket);
        }

        return list;
    }
}

public class DateBucket
{
    public BucketType BucketType { get; set; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }

    /// <summary>
    /// Walks day by day from Start, comparing only the date parts. An inverted bucket contains no
    /// dates.
    /// </summary>
    public bool ContainsDate(DateTime date)
    {
        if (End < Start)
        {
            return false;
        }
        for (var d = Start; d <= End; d = d.AddDays(1))
        {
            if (d.Date == date.Date)
            {
                return true;
            }
        }
        return false;
    }
}
