/*
 * Concrete delete-referral request type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public class DeleteReferralOutboundModel : DeleteReferralOutboundModelBase
    {
        public DeleteReferralOutboundModel() : base()
        {

        }
    }
}
