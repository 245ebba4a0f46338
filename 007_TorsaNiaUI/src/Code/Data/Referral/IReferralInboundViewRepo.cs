/*
 * Declares one search over inbound referral view rows, driven by a search-arguments model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Referral;

public interface IReferralInboundViewRepo
{
    Task<RepoServiceResult<List<ReferralInboundViewModel>>> Search(ReferralInboundViewSearchArgsModel args);
}
