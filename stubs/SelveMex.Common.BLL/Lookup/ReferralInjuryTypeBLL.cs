// Stand-in for the framework's referral injury type record (REFERRAL_INJURY_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "REFERRAL_INJURY_TYPE", FriendlyName = "Referral Injury Type")]
    public class ReferralInjuryTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_INJURY_TYPE_ID", Label = "Referral Injury ID")] public int? ReferralInjuryTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Injury Type")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
