/*
 * Repository for referral contacts on the ReferralContact service endpoint. It adds a lookup of
 * every contact for one outbound referral; for id 42 the request path is
 * ReferralContact/ListByOutRefId/42.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Referral
{
    public class ReferralContactRepo : EntityRepoBase<ReferralContactModel>, IReferralContactRepo
    {
        public ReferralContactRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ReferralContact";
        }
        public Task<RepoServiceResult<List<ReferralContactModel>>> ListByOutRefId(int outRefId)
        {
            return repoUtil.Get<List<ReferralContactModel>>($"{ServiceEndpoint}/ListByOutRefId/{outRefId}");
        }
    }
}
