// Stand-in for the framework's referral contact type record (REFERRAL_CONTACT_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "REFERRAL_CONTACT_TYPE", FriendlyName = "Referral Contact Type")]
    public class ReferralContactTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_CONTACT_TYPE_ID", Label = "Referral Contact ID")] public int? ReferralContactTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
