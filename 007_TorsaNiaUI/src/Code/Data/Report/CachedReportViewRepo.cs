/*
 * Keeps report view lists in memory, one list per set of publish contexts. On a miss it fetches
 * from the underlying report view repo, and successful results stay cached for the life of the
 * instance.
 */
using System.Collections.Concurrent;

namespace TorsaNia.UI.Code.Data.Report
{
    public class CachedReportViewRepo : ICachedReportViewRepo
    {
        private IReportViewRepo reportViewRepo;
        private readonly ConcurrentDictionary<string, RepoServiceResult<List<ReportViewModel>>> cache;

        public CachedReportViewRepo(IReportViewRepo repo)
        {
            reportViewRepo = repo;
            cache = new ConcurrentDictionary<string, RepoServiceResult<List<ReportViewModel>>>();
        }

        public async Task<RepoServiceResult<List<ReportViewModel>>> Get(
            List<ReportPublishContext> contexts)
        {
			var key = GetKey(contexts);
            if (cache.TryGetValue(key, out var result)) return result;
            RepoServiceResult<List<ReportViewModel>> newVal = await reportViewRepo.Get(contexts);
            // A failed result is returned but not stored, so the next call tries again.
            if (!newVal.Success) return newVal;

            // If two calls race on the same key, the update function keeps the result already
            // stored and both return that one.
            return cache.AddOrUpdate(key, newVal, (_, v) => v);
        }

		private string GetKey(List<ReportPublishContext> contexts)
		{
			// The keys are sorted, so context order does not change the key; contexts with values
			// 3 and 1 both give "1_3".
			return string.Join("_", contexts.Select(c => ((int)c).ToString() )
				.OrderBy(c => c));
		}
    }
}
