// Stand-in for the framework's kit template item finder view (the KIT_TEMPLATE_ITEM_FINDER_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_TEMPLATE_ITEM_FINDER_VIEW", KeyField = "KIT_TEMPLATE_ITEM_ID", FriendlyName = "Kit Template Item Finder View", DataAudited = false)]
    public class KitTemplateItemFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ITEM_ID", Label = "Kit Template Item Id")] public int? KitTemplateItemId { get; set; }
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ID", Label = "Kit Template Id")] public int? KitTemplateId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code Id")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Label = "Days Supply")] public int? DaysSupply { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }

        /// <summary>The names of the view's columns.</summary>
        public static class FieldNames
        {
            public const string KitTemplateItemID = "KIT_TEMPLATE_ITEM_ID";
            public const string Description = "DESCRIPTION";
        }
    }
}
