using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Common.BLL.Referral
{
    /// <summary>
    /// An object that holds all of the scalar arguments required to add an OutBound Referral.
    /// </summary>
    public class AddReferralOutboundArg : ReferralOutboundAddUpdateBaseArg
    {
        /// <summary>
        /// Identifies the encounter that owns the new referral. It is required, at most nine
        /// digits, with no decimals.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.PrimaryKey, Scale = 0, Required = true, Label = "Encounter ID", Hint = "The Encounter that the Outbound Referral is associated with.")]
        public int? EncounterId { get; set; }
    }
}
