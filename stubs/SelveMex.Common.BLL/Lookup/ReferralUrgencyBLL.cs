// Stand-in for the framework's referral urgency record (REFERRAL_URGENCY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "REFERRAL_URGENCY", FriendlyName = "Referral Urgency")]
    public class ReferralUrgencyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_URGENCY_ID", Label = "Referral Urgency ID")] public int? ReferralUrgencyId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
