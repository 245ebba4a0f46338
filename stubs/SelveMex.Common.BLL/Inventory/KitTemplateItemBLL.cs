// Stand-in for the framework's kit template item record (KIT_TEMPLATE_ITEM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_TEMPLATE_ITEM", FriendlyName = "Kit Template Item")]
    public class KitTemplateItemBLL : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ITEM_ID", Label = "Kit Template Item Id")] public int? KitTemplateItemId { get; set; }
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ID", Required = true, Label = "Kit Template Id")] public int? KitTemplateId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Required = true, Label = "Clinical Code Id")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "SIG", Required = true, Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Required = true, Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Required = true, Label = "Days Supply")] public int? DaysSupply { get; set; }
    }
}
