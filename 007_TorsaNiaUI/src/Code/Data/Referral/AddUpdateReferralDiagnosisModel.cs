/*
 * Concrete referral diagnosis request type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
    public class AddUpdateReferralDiagnosisModel : AddUpdateReferralDiagnosisModelBase
    {
        public AddUpdateReferralDiagnosisModel() : base()
        {

        }
    }
}
