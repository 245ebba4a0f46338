/*
 * Declares data access for referral contacts and adds a listing of every contact tied to one
 * outbound referral id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Referral;

public interface IReferralContactRepo : IEntityRepoBase<ReferralContactModel>
{
    Task<RepoServiceResult<List<ReferralContactModel>>> ListByOutRefId(int outRefId);
}
