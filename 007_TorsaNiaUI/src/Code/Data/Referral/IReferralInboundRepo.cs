/*
 * Repository contract for ReferralInboundModel, adding nothing to IEntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Referral;

public interface IReferralInboundRepo : IEntityRepoBase<ReferralInboundModel>
{
}
