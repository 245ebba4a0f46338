using SelveMex.Common.BLL.Referral;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Referral
{
    /// <summary>
    /// The outcome of a change to an outbound referral: the referral, or an error.
    /// </summary>
    public class ReferralOutboundResponse : EncounterResponse
    {
        public ReferralOutboundResponse()
        {
        }

        public ReferralOutboundResponse(ResponseErrorBase error) : base(error)
        {
        }

        public ReferralOutboundResponse(ReferralOutboundBLL referral)
        {
            Referral = referral;
        }

        public ReferralOutboundBLL Referral { get; set; }
    }
}
