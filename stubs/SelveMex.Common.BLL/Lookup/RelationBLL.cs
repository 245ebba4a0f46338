// Stand-in for the framework's relation record (RELATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "RELATION", FriendlyName = "Relation")]
    public class RelationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RELATION_ID", Label = "Relation ID")] public int? RelationId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
