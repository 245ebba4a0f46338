/*
 * Builds GET URLs on the pref endpoint for one pref, several prefs, or the access prefs of one or
 * many entities, and returns RepoUtil's result without caching. CachedPrefRepo wraps this repo
 * through IPrefRepo.
 */
using ValueType = System.Object;
using TorsaNia.UI.Code.Data.PrivateNote;

namespace TorsaNia.UI.Code.Data.Prefs
{
    public class PrefRepo : RepoBase, IPrefRepo
    {
        private readonly RepoUtil repoUtil;

        public PrefRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "pref";
        }

        public Task<RepoServiceResult<PrefDictionary>> Get(PrefName prefName, int? sourceObjectId = null)
        {
            var url = ServiceEndpoint + "/" + prefName;
            if (sourceObjectId.HasValue)
            {
                // A source object scope goes into the query string, as in
                // pref/{name}?SourceObjectId=7.
                url += $"?SourceObjectId={sourceObjectId.Value}";
            }

            return repoUtil.Get<PrefDictionary>(url);
        }

        public Task<RepoServiceResult<PrefDictionary>> GetMany(params PrefName[] prefs)
        {
            if (prefs.Length == 0)
            {
                // An empty request is rejected before any call is made.
                throw new ArgumentException("GetMany requires at least one pref.");
            }

            var prefNames = string.Join(",", prefs);
            // Enum names are comma-joined into the path unescaped, as in pref/GetMany/{A},{B}.
            return repoUtil.Get<PrefDictionary>(ServiceEndpoint + "/GetMany/" + prefNames);
        }

        public Task<RepoServiceResult<EntityPrefDictionary>> ForEntity(string entityName)
        {
            return repoUtil.Get<EntityPrefDictionary>(ServiceEndpoint + "/ForEntity/" + entityName);
        }

        public Task<RepoServiceResult<EntitiesPrefsDictionary>> ManyForEntity(params string[] entityNames)
        {
            if (entityNames.Length == 0)
            {
                throw new ArgumentException("ManyForEntity requires at least one entity name.");
            }

            var parms = string.Join(",", entityNames);
            // Entity names are comma-joined into the path in the same way.
            return repoUtil.Get<EntitiesPrefsDictionary>(ServiceEndpoint + "/ManyForEntity/" + parms);
        }
    }
}
