/*
 * Fetches provider views by id or by active flag, plus the registrations for a provider. It keeps
 * the current user's provider cached, and Get() reloads it only when the current user's id differs
 * from the cached provider's.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using System;

namespace TorsaNia.UI.Code.Data.User
{
    public class ProviderViewRepo : RepoBase, IProviderViewRepo
    {
        private readonly RepoUtil repoUtil;
        private readonly ICurrentUserRepo currentUserRepo;
        private ProviderViewModel cachedProvider;


        public ProviderViewRepo(RepoUtil repoUtil, ICurrentUserRepo currentUserRepo)
        {
            this.repoUtil = repoUtil;
            this.currentUserRepo = currentUserRepo;

            ServiceEndpoint = "ProviderView";
        }


        public async Task<ProviderViewModel> Get()
        {
            var cuResponse = await currentUserRepo.Get();
            if (cuResponse.Success)
            {
                var id = cuResponse.Result?.Id;
                // A null current-user id requests id -1, and a failed fetch clears the cache to
                // null. If the current-user lookup itself fails, whatever was cached before is
                // returned.
                if (cachedProvider == null || id != cachedProvider?.DravivelUserId)
                {
                    var response = await Get(id ?? -1);
                    cachedProvider = response.Success ? response.Result : null;
                }
            }
            return cachedProvider;
        }

        public Task<RepoServiceResult<ProviderViewModel>> Get(int providerId)
        {
            string uri = $"{ServiceEndpoint}/{providerId}";

            return repoUtil.Get<ProviderViewModel>(uri);
        }

        Task<RepoServiceResult<List<ProviderViewModel>>> IProviderViewRepo.Get(bool? active)
        {
            // active is formatted by interpolation: true gives ProviderView/True, and null gives
            // ProviderView/ with an empty segment.
            string uri = $"{ServiceEndpoint}/{active}";

            return repoUtil.Get<List<ProviderViewModel>>(uri);
        }

        public Task<RepoServiceResult<List<DradaRaRegistrationViewModel>>> GetSpis(int providerId)
        {
            string uri = $"{ServiceEndpoint}/{providerId}/spis";

            return repoUtil.Get<List<DradaRaRegistrationViewModel>>(uri);
        }
    }
}
