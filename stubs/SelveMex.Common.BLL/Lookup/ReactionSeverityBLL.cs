// Stand-in for the framework's reaction severity record (REACTION_SEVERITY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "REACTION_SEVERITY", FriendlyName = "Reaction Severity")]
    public class ReactionSeverityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REACTION_SEVERITY_ID", Label = "Reaction Severity Id")] public int? ReactionSeverityId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
