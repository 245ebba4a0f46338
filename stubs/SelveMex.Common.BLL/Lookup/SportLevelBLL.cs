// Stand-in for the framework's sport level record (SPORT_LEVEL).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_LEVEL", FriendlyName = "Sport Level")]
    public class SportLevelBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_LEVEL_ID", Label = "Sport Level ID")] public int? SportLevelId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
