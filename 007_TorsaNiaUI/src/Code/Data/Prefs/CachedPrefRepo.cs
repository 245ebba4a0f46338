using ValueType = System.Object;
using System.Collections.Concurrent;
using System.Net;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Prefs
{
    /// <summary>
    /// Repo that uses an in-memory cache so repeated calls for the same pref don't hit
    /// the backend service.  In-memory since prefs shouldn't change often during a session</summary>
    public class CachedPrefRepo : ICachedPrefRepo
    {
        /// <summary>
        /// Only successful responses are cached; failures are returned as-is and retried on the
        /// next call.
        /// </summary>
        private readonly IPrefRepo repo;
        /// <summary>
        /// Holds both single pref values (keyed by camelCase pref key) and whole
        /// EntityPrefDictionary objects (keyed by entity name) in one map.
        /// </summary>
        private readonly ConcurrentDictionary<string, ValueType> prefCache = new();

        public CachedPrefRepo(IPrefRepo repo)
        {
            this.repo = repo;
        }

        public async Task<RepoServiceResult<PrefDictionary>> Get(PrefName prefName, int? sourceObjectId = null)
        {
            string key = PrefDictionary.MakeKey(prefName, sourceObjectId);

            if (prefCache.TryGetValue(key, out object val))
            {
                var cachedVal = new PrefDictionary { { PrefDictionary.MakeKey(prefName), val } };
                return new RepoServiceResult<PrefDictionary>(HttpStatusCode.OK, cachedVal);
            }

            var repoResponse = await repo.Get(prefName, sourceObjectId);
            if (repoResponse.Success)
            {
                // The server answers under the pref's own key, with or without a source object;
                // the cache key keeps per-object values apart. Caches null if the response lacks
                // the key; TryAdd keeps whichever concurrent fetch stored first.
                prefCache.TryAdd(key, repoResponse.Result.SingleOrDefault(x => x.Key == PrefDictionary.MakeKey(prefName)).Value);
            }

            return repoResponse;
        }

        public async Task<RepoServiceResult<PrefDictionary>> GetMany(params PrefName[] prefs)
        {
            // Matches the inner repo, which also rejects an empty list.
            if (prefs.Length == 0)
            {
                throw new ArgumentException("GetMany requires at least one preference");
            }

            // before hitting the service, we can use at least any that are cached
            var cached = new Dictionary<string, ValueType>();
            List<PrefName> prefsToRequest = new();
            foreach (var pref in prefs)
            {
                // No source object id here, so per-object pref values cached by Get are never
                // reused by GetMany.
                var key = PrefDictionary.MakeKey(pref);
                if (prefCache.TryGetValue(key, out object value))
                {
                    cached[key] = value;
                }
                else
                {
                    prefsToRequest.Add(pref);
                }
            }

            if (prefsToRequest.Count == 0)
            {
                // we got all the pref values from the cache - return them
                var pd = new PrefDictionary();
                cached.ForEach(pair => pd.Add(pair.Key, pair.Value));
                return new RepoServiceResult<PrefDictionary>(HttpStatusCode.OK, pd);
            }

            // Only the misses go to the server, e.g. 3 requested with 2 cached sends one name.
            var repoResponse = await repo.GetMany(prefsToRequest.ToArray());
            if (!repoResponse.Success)
            {
                return repoResponse;
            }

            // cache up the ones we got back from the server
            repoResponse.Result.ForEach(pair => prefCache.TryAdd(pair.Key, pair.Value));
            // add in ones that were in the cache
            cached.ForEach(pair => repoResponse.Result.Add(pair.Key, pair.Value));
            return repoResponse;
        }

        public async Task<RepoServiceResult<EntityPrefDictionary>> ForEntity(string entityName)
        {
            if (prefCache.TryGetValue(entityName, out object res))
            {
                // An entry under this name that is not an EntityPrefDictionary comes back as a
                // null result with status OK.
                var cachedVal = res as EntityPrefDictionary;
                return new RepoServiceResult<EntityPrefDictionary>(HttpStatusCode.OK, cachedVal);
            }

            var repoResponse = await repo.ForEntity(entityName);
            if (repoResponse.Success)
            {
                prefCache.TryAdd(entityName, repoResponse.Result);
            }

            return repoResponse;
        }

        public async Task<RepoServiceResult<EntitiesPrefsDictionary>> ManyForEntity(params string[] entityNames)
        {
            if (entityNames.Length == 0)
            {
                throw new ArgumentException("ManyForEntity requires at least one entity name");
            }

            // before hitting the service, we can use at least any that are cached
            var cached = new Dictionary<string, EntityPrefDictionary>();
            List<string> namesToRequest = new();
            foreach (var entityName in entityNames)
            {
                // Entity names share the key space with pref keys, so a name equal to a pref key
                // would collide.
                if (prefCache.TryGetValue(entityName, out object value))
                {
                    cached[entityName] = value as EntityPrefDictionary;
                }
                else
                {
                    namesToRequest.Add(entityName);
                }
            }

            if (namesToRequest.Count == 0)
            {
                // we got all the pref values from the cache - return them
                var espd = new EntitiesPrefsDictionary();
                cached.ForEach(pair => espd.Add(pair.Key, pair.Value));
                return new RepoServiceResult<EntitiesPrefsDictionary>(HttpStatusCode.OK, espd);
            }

            var repoResponse = await repo.ManyForEntity(namesToRequest.ToArray());
            if (!repoResponse.Success)
            {
                return repoResponse;
            }

            // cache up the ones we got back from the server
            repoResponse.Result.ForEach(pair => prefCache.TryAdd(pair.Key, pair.Value));
            // add in ones that were in the cache
            cached.ForEach(pair => repoResponse.Result.Add(pair.Key, pair.Value));
            return repoResponse;
        }

        /// <summary>
        /// Removes only the key with no source object id; entity dictionaries and per-object
        /// entries stay cached.
        /// </summary>
        public void Clear(PrefName pref)
        {
            prefCache.TryRemove(PrefDictionary.MakeKey(pref), out _);
        }

        public int CacheCount => prefCache.Count;
    }
}
