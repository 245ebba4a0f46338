/*
 * Inbound referral data. The patient constructor starts a new referral that is active,
 * unrestricted and unvalidated, needs no authorization, and is dated now in local time.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public sealed class ReferralInboundModel : ReferralInboundModelBase
    {
        public ReferralInboundModel() : base()
        {
        }

        public ReferralInboundModel(int? patId) : this()
        {
            PatientId = patId;
            ReferralDate = DateTime.Now;
            AuthorizationRequired = false;
            Validated = false;
            Restricted = false;
            Active = true;
        }
    }
}
