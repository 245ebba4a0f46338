/*
 * Referral contact data. The int constructor runs the default constructor, then links the contact
 * to an outbound referral id.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public sealed class ReferralContactModel : ReferralContactModelBase
    {
        public ReferralContactModel() : base()
        {

        }

        public ReferralContactModel(int outboundRefId) : this()
        {
            ReferralOutboundId = outboundRefId;
        }
    }
}
