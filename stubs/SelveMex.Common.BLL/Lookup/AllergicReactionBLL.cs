// Stand-in for the framework's allergic reaction record (ALLERGIC_REACTION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ALLERGIC_REACTION", FriendlyName = "Allergic Reaction")]
    public class AllergicReactionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ALLERGIC_REACTION_ID", Label = "Allergic Reaction ID")] public int? AllergicReactionId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
