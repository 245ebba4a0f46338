/*
 * Wraps an ILabelFinderViewRepo and keeps its first successful result for the life of the
 * instance. Failures are returned but not stored, so the next call fetches again.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Label
{
    public class CachedLabelFinderViewRepo : ICachedLabelFinderViewRepo
    {
        ILabelFinderViewRepo repo;
        private RepoServiceResult<List<LabelFinderViewModel>> cache;

        public CachedLabelFinderViewRepo(ILabelFinderViewRepo repo)
        {
            this.repo = repo;
        }

        public async Task<RepoServiceResult<List<LabelFinderViewModel>>> Get()
        {
            // The cache never expires or refreshes.
            if (cache is not null)
            {
                return cache;
            }

            var get = await repo.Get().ConfigureAwait(false);
            if (get.Success)
            {
                // This stores the result only if the cache is still empty, and returning cache
                // gives concurrent first callers the same stored result.
                Interlocked.CompareExchange(ref cache, get, null);
                return cache;
            }
            else
            {
                return get;
            }
        }
    }
}
