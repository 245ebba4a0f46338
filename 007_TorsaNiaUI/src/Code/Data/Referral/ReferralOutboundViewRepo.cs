/*
 * Searches outbound referral rows on the "ReferralOutboundView" endpoint by passing a search-args
 * object to RepoUtil's two-type Get overload, which returns the matching rows.
 */
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data.Referral
{
  public class ReferralOutboundViewRepo : RepoBase, IReferralOutboundViewRepo
  {
    private readonly RepoUtil repoUtil;

    public ReferralOutboundViewRepo(RepoUtil repoUtil)
    {
      this.repoUtil = repoUtil;
      ServiceEndpoint = "ReferralOutboundView";
    }

    public Task<RepoServiceResult<List<ReferralOutboundViewModel>>> Search(ReferralOutboundViewSearchArgsModel args)
    {
      return repoUtil.Get<List<ReferralOutboundViewModel>, ReferralOutboundViewSearchArgsModel>(ServiceEndpoint, args);
    }
  }
}
