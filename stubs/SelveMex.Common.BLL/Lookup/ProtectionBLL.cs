// Stand-in for the framework's protection record (PROTECTION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PROTECTION", FriendlyName = "Protection")]
    public class ProtectionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROTECTION_ID", Label = "Protection ID")] public int? ProtectionId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
