// Stand-in for the framework's kit template record (KIT_TEMPLATE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_TEMPLATE", FriendlyName = "Kit Template")]
    public class KitTemplateBLL : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ID", Label = "Kit Template Id")] public int? KitTemplateId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
