/*
 * Declares the lifecycle of an outbound referral. Add, update and delete each take their own
 * request model, and Get fetches by id. A new referral can also be seeded from an encounter id or
 * copied from an existing referral id.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Referral;

public interface IReferralOutboundRepo
{
    Task<RepoServiceResult<ReferralOutboundModel>> Get(int id);
    Task<RepoServiceResult<ReferralOutboundModel>> Add(AddReferralOutboundModel model);
    Task<RepoServiceResult<ReferralOutboundModel>> Update(UpdateReferralOutboundModel model);
    /// <summary>
    /// Delete returns no value, so success can be read only from the repo result itself.
    /// </summary>
    Task<RepoServiceResult<NoValueResponse>> Delete(DeleteReferralOutboundModel model);
    Task<RepoServiceResult<ReferralOutboundModel>> GetNewFromEncounter(int encId);
    Task<RepoServiceResult<ReferralOutboundModel>> Copy(int refOutboundId);
}
