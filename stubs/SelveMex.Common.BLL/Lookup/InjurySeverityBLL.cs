// Stand-in for the framework's injury severity record (INJURY_SEVERITY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "INJURY_SEVERITY", FriendlyName = "Injury Severity")]
    public class InjurySeverityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INJURY_SEVERITY_ID", Label = "Injury Severity ID")] public int? InjurySeverityId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
