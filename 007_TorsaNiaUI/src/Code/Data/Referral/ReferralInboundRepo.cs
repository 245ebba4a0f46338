/*
 * Repository for inbound referrals that points the base entity repo at the ReferralInbound service
 * endpoint.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public class ReferralInboundRepo : EntityRepoBase<ReferralInboundModel>, IReferralInboundRepo
    {
        public ReferralInboundRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ReferralInbound";
        }
    }
}
