/*
 * Names the actions that apply to an outbound referral: add, view or copy.
 */
namespace TorsaNia.UI.Code.Data.Referral;

public enum ReferralOutboundActions
{
    Add,
    View,
    Copy,
}
