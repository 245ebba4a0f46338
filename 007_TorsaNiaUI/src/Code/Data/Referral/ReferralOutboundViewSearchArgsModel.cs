/*
 * Search arguments for ReferralOutboundViewRepo.Search; it adds nothing to its base.
 */
namespace TorsaNia.UI.Code.Data.Referral
{
  public class ReferralOutboundViewSearchArgsModel : ReferralOutboundViewSearchArgsModelBase
  {

  }
}
