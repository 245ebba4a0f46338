/*
 * Saves one user preference by posting its enum name and value to pref/userpref, then drops the
 * cached value so that later reads through ICachedPrefRepo fetch fresh data.
 */
namespace TorsaNia.UI.Code.Data.Prefs
{
    public class UserPrefUpdateRepo : RepoBase, IUserPrefUpdateRepo
    {
        private readonly RepoUtil repoUtil;
        private readonly ICachedPrefRepo cachedPrefRepo;

        public UserPrefUpdateRepo(RepoUtil repoUtil, ICachedPrefRepo cachedPrefRepo)
        {
            this.repoUtil = repoUtil;
            this.cachedPrefRepo = cachedPrefRepo;
            ServiceEndpoint = "pref";
        }

        public async Task<RepoServiceResult<NoValueResponse>> Update(PrefName pref, object value)
        {
            var url = ServiceEndpoint + "/userpref";
            var arg = new UpdateUserPrefModel() {PrefName = pref.ToString(), Value = value };
            var repoResponse = await repoUtil.Post<NoValueResponse, UpdateUserPrefModel>(arg, url);
            if (repoResponse.Success)
            {
                // This runs only after success. In CachedPrefRepo, Clear removes just the unscoped
                // key, so entries cached with a source object id keep their old value.
                cachedPrefRepo.Clear(pref);
            }

            return repoResponse;
        }
    }
}
