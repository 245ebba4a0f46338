/*
 * Keeps a per-day cache of scheduling items and serves date ranges from it. GetDates reads the
 * server time and splits the range into buckets by whether each day is already cached. It then
 * runs a full FetchDate or an incremental UpdateDate for each bucket, and finally collects the
 * cached items day by day. Derived classes supply the two server calls, FirstFetch and
 * UpdateFetch, and the CachedItemName.
 */
using SelveMex.Common.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Scheduling
{
    public abstract class SchedulingCacheBase<T> : ISchedulingCache<T> where T : class, ISchedulingCacheItem
    {
        /// <summary>
        /// One entry per calendar day, holding that day's items and the server time they were last
        /// fetched. The dictionary is shared by every call on this instance.
        /// </summary>
        private readonly Dictionary<DateTime, DateCache> cache = new Dictionary<DateTime, DateCache>();
        private readonly ITimeRepo timeRepo;
        /// <summary>
        /// Passed to the server time call. It is protected so derived classes can pass the same
        /// options to their own fetches.
        /// </summary>
        protected readonly RepoOptions options = new RepoOptions { SkipNotification = true };


        protected SchedulingCacheBase(ITimeRepo timeRepo)
        {
            this.timeRepo = timeRepo;
        }

        public async Task<List<T>> GetDates(ViewRange range, DateTime anchorDate)
        {
            DateTime now;
            // Server time, not local time, stamps each refreshed day, so later incremental fetches
            // are measured against the server's clock.
            var timeRepoResult = await timeRepo.GetServerTime(options);
            if (!timeRepoResult.Success)
            {
                // If the time can't be read, nothing is fetched or changed and the caller gets an
                // empty list.
                return new List<T>();
            }
            else
            {
                now = timeRepoResult.Result.Value;
            }

            var dr = DateRangeBuilder.GetRange(range, anchorDate);
            // The predicate tells the builder which days are already cached, so cached days can be
            // refreshed incrementally and the rest fetched whole.
            var buckets = DateRangeBuilder.Bucketize(dr, td => cache.ContainsKey(td));

            foreach (var bucket in buckets)
            {
                if (bucket.BucketType is BucketType.Update)
                {
                    await UpdateDate(bucket, now);
                }
                else //All.
                {
                    await FetchDate(bucket, now);
                }
            }

            //get all the items from cache for the given range
#pragma warning disable IDE0305
            var appts = new List<T>();
#pragma warning restore IDE0305
            // Walks the range one day at a time, end date included; a day with no entry, for
            // example after a failed fetch, adds nothing.
            for (var d = dr.StartDate; d <= dr.EndDate; d = d.AddDays(1))
            {
                if (cache.ContainsKey(d))
                {
                    appts.AddRange(cache[d].Data.Cast<T>());
                }
            }

            return appts;
        }

        public async Task FetchDate(DateBucket range, DateTime now)
        {
            var start = range.Start;
            // On failure no entries are written, so these days stay uncached.
            var (fetchSucceeded, serverItems) = await this.FirstFetch(range);
            if (fetchSucceeded)
            {
                while (start <= range.End)
                {
                    // Items whose Day is null match no date, so they are never cached.
                    var cacheEntry = new DateCache
                    {
                        LastFetchDateTime = now,
                        Data = serverItems.Where(x => x.Day?.Date == start.Date).ToList()
                    };

                    // Add the date
                    cache[start] = cacheEntry;

                    // Move to the next day
                    start = start.AddDays(1);
                }
            }
        }

        public abstract Task<(bool Success, List<ISchedulingCacheItem>? Data)> FirstFetch(DateBucket range);

        public async Task UpdateDate(DateBucket range, DateTime now)
        {
            // Takes the oldest fetch time among the bucket's cached days, so the incremental fetch
            // covers every change since the stalest day was loaded.
            var minDateTime = cache.Where(kv => range.ContainsDate(kv.Key.Date))
                .Min(kv => kv.Value.LastFetchDateTime);

            var (fetchSucceeded, serverItems, deletedIds) = await this.UpdateFetch(range, minDateTime);

            if (fetchSucceeded)
            {
                var allServerItems = serverItems;
                var start = range.Start.Date;

                while (start <= range.End)
                {
                    var cacheEntry = cache[start];

                    // Set the DateTime
                    cacheEntry.LastFetchDateTime = now;

                    var itemsForDay = allServerItems.Where(a => a.Day?.Date == start).ToList();

                    // Clears these items from every cached day, not only this one, so an item
                    // moved to another day leaves its old day before it is added here.
                    cache.Values.ForEach(v =>
                    {
                        // Remove all the duplicates since their will be duplicates that come up.
                        v.Data.RemoveAll(s1 => itemsForDay.Any(s2 => s2.Id == s1.Id));
                    });

                    cacheEntry.Data.AddRange(itemsForDay);

                    start = start.AddDays(1);
                }

                // Deletions are applied after all days are refreshed, and they are applied across
                // the whole cache.
                RemoveDeleted(deletedIds);
            }
        }

        public void RemoveDeleted(List<int> resDeletedIds)
        {
            // A null or empty list is a no-op.
            if (!(resDeletedIds?.Count > 0))
            {
                return;
            }

            foreach(var ds in cache)
            {

                // Items without an Id compare as -1.
                ds.Value.Data.RemoveAll(x => resDeletedIds.Contains(x.Id.GetValueOrDefault(-1)));
            }

        }

        public abstract Task<(bool Success, List<ISchedulingCacheItem>? Data, List<int> Deletes)> UpdateFetch(DateBucket range, DateTime minLastUpdateDate);

        public abstract string CachedItemName { get; }
    }
}
