/*
 * Searches the ReferralInboundView service endpoint and returns matching inbound referral view
 * rows, sending the search args along with the GET request.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public class ReferralInboundViewRepo : RepoBase, IReferralInboundViewRepo
    {
        /// <summary>
        /// The constructor hands nothing to RepoBase, so the class keeps its own RepoUtil for
        /// requests.
        /// </summary>
        private readonly RepoUtil repoUtil;

        public ReferralInboundViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "ReferralInboundView";
        }

        public Task<RepoServiceResult<List<ReferralInboundViewModel>>> Search(ReferralInboundViewSearchArgsModel args)
        {
            return repoUtil.Get<List<ReferralInboundViewModel>,
                ReferralInboundViewSearchArgsModel>(ServiceEndpoint, args);
        }
    }
}
