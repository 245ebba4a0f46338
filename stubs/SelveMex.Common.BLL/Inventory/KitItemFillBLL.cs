// Stand-in for the framework's kit item fill record (KIT_ITEM_FILL).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_ITEM_FILL", FriendlyName = "Kit Item Fill")]
    public class KitItemFillBLL : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_ITEM_FILL_ID")] public int? KitItemFillId { get; set; }
        [PropertyDescription(FieldName = "KIT_ITEM_ID")] public int? KitItemId { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_FILL_ID")] public int? MedicationFillId { get; set; }
        [PropertyDescription(FieldName = "RETURNED_TO_STOCK")] public bool? ReturnedToStock { get; set; } = false;
    }
}
