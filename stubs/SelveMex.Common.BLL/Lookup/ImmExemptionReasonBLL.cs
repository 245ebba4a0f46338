// Stand-in for the framework's imm exemption reason record (IMM_EXEMPTION_REASON).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "IMM_EXEMPTION_REASON", FriendlyName = "Imm Exemption Reason")]
    public class ImmExemptionReasonBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMM_EXEMPTION_REASON_ID", Label = "Imm Exemption Reason ID")] public int? ImmExemptionReasonId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
