// Stand-in for the framework's injury site record (INJURY_SITE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "INJURY_SITE", FriendlyName = "Injury Site")]
    public class InjurySiteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INJURY_SITE_ID", Label = "Injury Site ID")] public int? InjurySiteId { get; set; }
        [PropertyDescription(FieldName = "INJURY_ID", Required = true, Label = "Injury ID")] public int? InjuryId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
