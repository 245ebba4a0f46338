// Stand-in for the framework's injury action record (INJURY_ACTION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "INJURY_ACTION", FriendlyName = "Injury Action")]
    public class InjuryActionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INJURY_ACTION_ID", Label = "Injury Action ID")] public int? InjuryActionId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
