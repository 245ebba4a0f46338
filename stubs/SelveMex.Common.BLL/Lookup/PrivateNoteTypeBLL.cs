// Stand-in for the framework's private note type record (PRIVATE_NOTE_TYPE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PRIVATE_NOTE_TYPE", FriendlyName = "Private Note Type")]
    public class PrivateNoteTypeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PRIVATE_NOTE_TYPE_ID", Label = "Private Note Type Id")] public int? PrivateNoteTypeId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
