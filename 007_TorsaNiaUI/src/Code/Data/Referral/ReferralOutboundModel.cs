/*
 * Outbound referral data. The int? constructor runs the default constructor, then sets the patient
 * id.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public sealed class ReferralOutboundModel : ReferralOutboundModelBase
    {
        public ReferralOutboundModel() : base()
        {
        }

        public ReferralOutboundModel(int? patId) : this()
        {
            PatientId = patId;
        }
    }
}
