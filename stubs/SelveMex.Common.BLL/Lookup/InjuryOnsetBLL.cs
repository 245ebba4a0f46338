// Stand-in for the framework's injury onset record (INJURY_ONSET).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "INJURY_ONSET", FriendlyName = "Injury Onset")]
    public class InjuryOnsetBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INJURY_ONSET_ID", Label = "Injury Onset ID")] public int? InjuryOnsetId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
