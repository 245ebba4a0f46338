// Stand-in for the framework's referral scope record (REFERRAL_SCOPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "REFERRAL_SCOPE", FriendlyName = "Referral Scope")]
    public class ReferralScopeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_SCOPE_ID", Label = "Referral Scope ID")] public int? ReferralScopeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
