// Stand-in for the framework's state record (STATE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "STATE", FriendlyName = "State")]
    public class StateBLL : EntityBase
    {
        [PropertyDescription(FieldName = "STATE_ID", Label = "State ID")] public int? StateId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ABBREVIATION", Required = true, MaxLength = 5, Label = "Abbreviation")] public string Abbreviation { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
