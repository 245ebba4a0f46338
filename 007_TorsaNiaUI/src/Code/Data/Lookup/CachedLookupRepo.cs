/*
 * Wraps an ILookupRepo with in-memory caches that never expire. It caches whole lookup lists by
 * name, single lookup items by name and id, full model lists by type and inactive flag, and single
 * full models by type and id. Each read checks its cache first and calls the inner repo only on a
 * miss. Successful results are stored, while failures are passed back without being cached, so a
 * later call tries again. Lookup lists then go through EnsureCurrent, which appends values the
 * caller already holds but the cached list does not contain.
 */
using System.Collections.Concurrent;
using System.Net;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// Repo that caches the lookups.
    /// </summary>
    public class CachedLookupRepo : ICachedLookupRepo
    {
        private readonly ILookupRepo repo;
        private readonly ConcurrentDictionary<LookupName, LookupResult> cache = new();
        private readonly ConcurrentDictionary<string, LookupItemModel> itemCache = new();

        /// <summary>
        /// Lists are stored as IEnumerable&lt;object&gt; so one dictionary can serve every T;
        /// readers cast them back with Cast&lt;T&gt;.
        /// </summary>
        private readonly ConcurrentDictionary<(Type, bool), IEnumerable<object>> fullModelCache = new();
        /// <summary>
        /// Keys are the type's full name, an underscore and the id.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> fullModelItemCache = new();

        public CachedLookupRepo(ILookupRepo repo)
        {
            this.repo = repo;
        }

        public Task<RepoServiceResult<LookupResult>> Get(LookupArg lookupArg)
        {
            return InternalGet(lookupArg);
        }

        public async Task<RepoServiceResult<LookupResult>> InternalGet(LookupArg arg)
        {
            // A cache hit is still filtered per call, because each caller's current values differ
            // while the cached list is shared.
            if (cache.TryGetValue(arg.LookupName, out LookupResult res))
            {
                var filtered = await EnsureCurrent(res, arg);
                return new(HttpStatusCode.OK, filtered);
            }

            var r = await repo.Get(arg.LookupName);
            if (r.Success)
            {
                // If two calls miss at once, TryAdd keeps the first stored list; this call still
                // filters its own result.
                cache.TryAdd(arg.LookupName, r.Result);
                var filtered = await EnsureCurrent(r.Result, arg);
                return new(HttpStatusCode.OK, filtered);
            }

            return r;
        }

        public async Task<LookupResult> EnsureCurrent(LookupResult activeResults, LookupArg arg)
        {
            if (!arg.HasCurrentProperties)
            {
                return activeResults;
            }

            // Works on a copy so that added items never leak into the cached list.
            LookupResult retList = new();
            retList.AddRange(activeResults);

            // For example, with a cached list of A and B and current descriptions B and C, the
            // result is A, B, C; blank descriptions are skipped.
            if (arg.IdentifyByDescription)
            {
                var missingDescs = arg.CurrentDescriptions.Where(desc => !string.IsNullOrWhiteSpace(desc) && !retList.Exists(a => a.Description == desc));
                foreach (var desc in missingDescs)
                {
                    retList.Add(new() { Description = desc });
                }

                return retList;
            }

            foreach (var currentId in arg.CurrentIds)
            {
                if (retList.Exists(l => l.Id == currentId))
                {
                    continue;
                }

                // For id 7 the key is the lookup name followed by _7.
                string key = $"{arg.LookupName}_{currentId}";
                if (itemCache.TryGetValue(key, out LookupItemModel result))
                {
                    retList.Add(result);
                }
                else
                {
                    // A failed single fetch is skipped without an error and is not cached, so a
                    // later call retries it.
                    var res = await repo.Get(arg.LookupName, currentId);
                    if (res.Success)
                    {
                        itemCache.TryAdd(key, res.Result);
                        retList.Add(res.Result);
                    }
                }
            }

            return retList;
        }

        public async Task<RepoServiceResult<LookupsResult>> GetMany(params LookupName[] lookups)
        {
            if (lookups.Length == 0)
            {
                throw new ArgumentException("GetMany requires at least one lookup");
            }

            Dictionary<LookupName, LookupResult> cached = new();
            List<LookupName> lookingFor = new();
            foreach (var l in lookups)
            {
                if (cache.TryGetValue(l, out LookupResult lr))
                {
                    cached[l] = lr;
                }
                else
                {
                    lookingFor.Add(l);
                }
            }

            // When every requested name is cached, the inner repo is not called at all.
            if (lookingFor.Count == 0)
            {
                LookupsResult lr = new();
                cached.ForEach(pair => lr[pair.Key] = pair.Value);
                return new(HttpStatusCode.OK, lr);
            }

            RepoServiceResult<LookupsResult> tempResult = await repo.GetMany(lookingFor.ToArray());
            if (!tempResult.Success)
            {
                return tempResult;
            }

            // The inner result is keyed by strings, parsed case-insensitively back to LookupName;
            // keys that fail to parse are not cached but stay in the returned result.
            tempResult.Result.ForEach(pair =>
            {
                if (Enum.TryParse<LookupName>(pair.Key, true, out LookupName name))
                {
                    cache.TryAdd(name, pair.Value);
                }
            });
            // Cached lists are merged in so the caller receives every requested name, not only the
            // fetched ones.
            cached.ForEach(pair => tempResult.Result[pair.Key] = pair.Value);

            return tempResult;
        }

        public async Task<RepoServiceResult<LookupsResult>> GetMany(params LookupArg[] holders)
        {
            // A failed inner call is passed back unchanged.
            var resp = await GetMany(holders.Select(s => s.LookupName).ToArray());
            if (!resp.Success)
            {
                return resp;
            }

            var res = resp.Result;
            foreach (var h in holders)
            {
                // Each holder's list is replaced by its filtered copy; a second holder with the
                // same name filters the already filtered list.
                res[h.LookupName] = await EnsureCurrent(res[h.LookupName], h);
            }

            return new(HttpStatusCode.OK, res);
        }

        public async Task<RepoServiceResult<List<T>>> FullModel<T>(bool includeInactive = false) where T : EntityModelBase
        {
            // Cached by type and includeInactive, so each choice keeps its own list.
            if (fullModelCache.TryGetValue((typeof(T), includeInactive), out IEnumerable<object> cachedResult))
            {
                // Returns a new list on each hit, so callers can change it without altering the
                // cache.
                return new(HttpStatusCode.OK, cachedResult.Cast<T>().ToList());
            }

            var r = await repo.FullModel<T>(includeInactive);
            if (!r.Success)
            {
                return r;
            }

            fullModelCache.TryAdd((typeof(T), includeInactive), r.Result);
            return new(HttpStatusCode.OK, r.Result.ToList());
        }

        /// <summary>
        /// Gets a single full model by id, and caches it for future use.
        /// </summary>
        public async Task<RepoServiceResult<T>> FullModel<T>(int id) where T : EntityModelBase
        {
            string key = $"{typeof(T)}_{id}";

            if (fullModelItemCache.TryGetValue(key, out object cachedResult))
            {
                return new(HttpStatusCode.OK, (T)cachedResult);
            }

            var r = await repo.FullModel<T>(id);
            if(!r.Success)
            {
                return r;
            }

            // The cached object itself is returned on later hits, so all callers share that
            // instance.
            fullModelItemCache.TryAdd(key, r.Result);
            return new(HttpStatusCode.OK, r.Result);
        }

        /// <summary>
        /// Counts only the named lookup lists, not items or full models.
        /// </summary>
        public int CacheCount => cache.Count;
    }
}
