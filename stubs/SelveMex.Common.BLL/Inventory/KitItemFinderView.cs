// Stand-in for the framework's kit item finder view (the KIT_ITEM_FINDER_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_ITEM_FINDER_VIEW", KeyField = "KIT_ITEM_ID", FriendlyName = "Kit Item Finder View", DataAudited = false)]
    public class KitItemFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_ITEM_ID", Label = "Kit Item Id")] public int KitItemId { get; set; }
        [PropertyDescription(FieldName = "KIT_ID", Label = "Kit Id")] public int KitId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code Id")] public int ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Label = "Quantity")] public decimal Quantity { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Label = "Days Supply")] public int DaysSupply { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED", Label = "Discontinued")] public bool Discontinued { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED_REASON", Label = "Discontiuned Reason")] public string DiscontinuedReason { get; set; }
        [PropertyDescription(FieldName = "FILLED", Label = "Filled")] public bool Filled { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        /// <summary>The expiration dates of the code's lots with units left, "yyyy-MM-dd" separated by commas.</summary>
        [PropertyDescription(FieldName = "EXP_DATES", Label = "Expiration Dates")] public string ExpDates { get; set; }

        /// <summary>The names of the view's columns.</summary>
        public static class FieldNames
        {
            public const string KitItemId = "KIT_ITEM_ID";
            public const string Description = "DESCRIPTION";
        }
    }
}
