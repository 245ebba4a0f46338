/*
 * Concrete inbound referral view row type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public class ReferralInboundViewModel : ReferralInboundViewModelBase
    {
        public ReferralInboundViewModel() : base()
        {

        }
    }
}
