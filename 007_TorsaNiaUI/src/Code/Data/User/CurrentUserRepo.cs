/*
 * Serves the signed-in user's data: a lookup item from the cached lookup repository, the user's
 * proxies for a task type, and the full user model cached per instance. It also runs account
 * checks for identity, PIN and restricted access. Each call passes the server's status code and
 * error data through unchanged in its RepoServiceResult.
 */
using System.Linq;
using System.Net.Http;
using System;
using System.Threading.Tasks;
using System.Web;

using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.User
{
    public class CurrentUserRepo : RepoBase, ICurrentUserRepo
    {
        private readonly ICachedLookupRepo repo;
        private readonly RepoUtil repoUtil;
        private RepoServiceResult<DravivelUserModel> cachedCurrentUserResult;


        public CurrentUserRepo(ICachedLookupRepo repo, RepoUtil repoUtil)
        {
            this.repo = repo;
            this.repoUtil = repoUtil;

            ServiceEndpoint = "currentuser";
        }


        public async Task<RepoServiceResult<LookupItemModel>> Get()
        {
            var result = await repo.Get(LookupArg.Make(LookupName.CurrentUser));
            if (result.Success)
            {
                // Only the first lookup item is used; an empty or null list gives a successful
                // result with a null value.
                return new(result.StatusCode, result.Result?.FirstOrDefault());
            }
            return new(result.StatusCode, result.ErrorData);
        }

        public async Task<RepoServiceResult<LookupItemModel[]>> GetMeAndMyProxies(TaskType taskType)
        {
            // The task type goes into the path in its ToString form.
            var uri = $"proxy/meandmyProxies/{taskType}";
            var response = await repoUtil.Get<LookupItemModel[]>(uri);
            if (response.Success)
            {
                return new(response.StatusCode, response.Result);
            }
            return new(response.StatusCode, response.ErrorData);
        }

        public async Task<RepoServiceResult<DravivelUserModel>> GetFullModel()
        {
            // Once a non-null model has been loaded, it is returned for the life of this instance.
            // Failed or empty responses are not cached, so the next call retries.
            if (cachedCurrentUserResult != null)
            {
                return cachedCurrentUserResult;
            }
            var result = await repoUtil.Get<DravivelUserModel>(ServiceEndpoint);
            if (result.Result != null)       //If not Null, Cache It..
            {
                cachedCurrentUserResult = result;
            }
            return result;
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> ConfirmIdentity(string credential)
        {
            // The credential is URL-encoded so characters such as & or + survive in the query
            // string.
            string uri =  "account/confirmidentity?credential=" + HttpUtility.UrlEncode(credential);

            return repoUtil.Get<SingleValueResponse<bool>>(uri);
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> IsPinRegistered()
        {
            string uri = "account/pinregistered";

            return repoUtil.Get<SingleValueResponse<bool>>(uri);
        }

        public Task<RepoServiceResult<SingleValueResponse<bool>>> GlobalRestrictedAccess()
        {
            string uri = ServiceEndpoint + "/globalrestrictedaccess";

            return repoUtil.Get<SingleValueResponse<bool>>(uri);
        }

        public Task<RepoServiceResult<NoValueResponse>> UpdatePin(UpdatePinModel model)
        {
            string uri = "account/updatepin";

            // A PUT whose success body is ignored, because NoValueResponse skips reading it.
            return repoUtil.Put<NoValueResponse, UpdatePinModel>(model, uri);
        }
    }
}
