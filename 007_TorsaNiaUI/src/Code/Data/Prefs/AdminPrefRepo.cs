/*
 * Reads, updates and describes preferences through the pref endpoint, with no caching in between.
 */
using TorsaNia.UI.Code.Data.PrivateNote;

namespace TorsaNia.UI.Code.Data.Prefs
{
    /// <summary>
    /// Repo for client admin functionality only - uses an endpoint not available to 
    /// non-admins
    /// </summary>
    public class AdminPrefRepo : RepoBase, IAdminPrefRepo
    {
        private readonly RepoUtil repoUtil;

        public AdminPrefRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "pref";
        }

        public Task<RepoServiceResult<PrefDictionary>> Get(FetchPrefModel arg)
        {
            // The fetch model goes to RepoUtil alongside the bare endpoint.
            return repoUtil.Get<PrefDictionary, FetchPrefModel>(ServiceEndpoint ?? "", arg);
        }

        public Task<RepoServiceResult<NoValueResponse>> Update(UpdatePrefModel arg)
        {
            // Posts the update model to the bare pref endpoint; only success or failure comes
            // back.
            return repoUtil.Post<NoValueResponse, UpdatePrefModel>(arg, ServiceEndpoint ?? "");
        }

        public Task<RepoServiceResult<PrefDefModel>> GetPrefDef(PrefName prefName)
        {
            // The enum member name goes into the path, giving pref/{name}/def.
            return repoUtil.Get<PrefDefModel>(ServiceEndpoint + "/" + prefName.ToString() + "/def");
        }
    }
}
