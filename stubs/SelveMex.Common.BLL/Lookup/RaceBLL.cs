// Stand-in for the framework's race record (RACE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "RACE", FriendlyName = "Race")]
    public class RaceBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RACE_ID")] public int? RaceId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
