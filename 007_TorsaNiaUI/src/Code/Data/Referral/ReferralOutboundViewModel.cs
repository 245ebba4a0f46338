/*
 * Outbound referral row for display; it adds nothing to its base.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
  public class ReferralOutboundViewModel : ReferralOutboundViewModelBase
  {
  }
}
