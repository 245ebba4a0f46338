/*
 * Declares one search over outbound referral view rows, driven by a search-arguments model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Referral;

public interface IReferralOutboundViewRepo
{
    Task<RepoServiceResult<List<ReferralOutboundViewModel>>> Search(ReferralOutboundViewSearchArgsModel args);
}
