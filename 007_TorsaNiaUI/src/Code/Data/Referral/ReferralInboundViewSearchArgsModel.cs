/*
 * Concrete inbound referral view search arguments type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public class ReferralInboundViewSearchArgsModel : ReferralInboundViewSearchArgsModelBase
    {
        public ReferralInboundViewSearchArgsModel() : base()
        {
        }
    }
}
