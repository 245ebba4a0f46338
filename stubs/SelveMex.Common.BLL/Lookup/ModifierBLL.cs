// Stand-in for the framework's modifier record (MODIFIER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "MODIFIER", FriendlyName = "Modifier")]
    public class ModifierBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MODIFIER_ID", Label = "Modifier ID")] public int? ModifierId { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_TEXT")] public string DisplayText { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 2, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 200, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
