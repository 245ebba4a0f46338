// Stand-in for the framework's kit item record (KIT_ITEM).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_ITEM", FriendlyName = "Kit Item")]
    public partial class KitItemBLL : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_ITEM_ID", Label = "Kit Item Id")] public int? KitItemId { get; set; }
        [PropertyDescription(FieldName = "KIT_ID", Required = true, Label = "Kit Id")] public int? KitId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Required = true, Label = "Clinical Code Id")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "SIG", Required = true, Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Required = true, Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Required = true, Label = "Days Supply")] public int? DaysSupply { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED", Required = true, Label = "Discontinued")] public bool? Discontinued { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED_REASON", Label = "Discontinued Reason")] public string DiscontinuedReason { get; set; }
        public BindingListCachedDelete<KitItemFillBLL> AllKitItemFills => Children<KitItemFillBLL>("KIT_ITEM_ID");
    }
}
