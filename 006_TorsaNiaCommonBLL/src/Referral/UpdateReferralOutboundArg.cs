using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Referral
{
    /// <summary>
    /// The Update Outbound Referral arguments
    /// </summary>
    public class UpdateReferralOutboundArg : ReferralOutboundAddUpdateBaseArg
    {
        /// <summary>
        /// The ID of the referral
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Outbound Referral ID", Hint = "The unique number of the Outbound Referral.", Required = true)]
        public int? ReferralOutboundId { get; set; }
    }
}
