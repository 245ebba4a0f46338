// Stand-in for the framework's local inventory med code record (CLINICAL_CODE rows of TYPE_DISCRIM LocalInventoryMedCodeBLL).
using System.Collections.Generic;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLINICAL_CODE", FriendlyName = "Local Inventory Med Code", TypeDiscrim = "LocalInventoryMedCodeBLL")]
    public partial class LocalInventoryMedCodeBLL : ClinicalCodeBLL
    {
        [PropertyDescription(FieldName = "PACKAGE_SIZE", Label = "Package Size")] public decimal? PackageSize { get; set; }
        [PropertyDescription(FieldName = "COST", Label = "Cost")] public decimal? Cost { get; set; }
        [PropertyDescription(FieldName = "ON_HAND", Label = "On Hand")] public decimal? OnHand { get; set; }
        [PropertyDescription(FieldName = "REORDER_POINT", Label = "Reorder Point")] public int? ReorderPoint { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_DAYS_SUPPLY", Label = "Default Days Supply")] public int? DefaultDaysSupply { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_REFILLS", Label = "Default Refills")] public int? DefaultRefills { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_SIG", Label = "Default Sig")] public string DefaultSig { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_QUANTITY", Label = "Default Quantity")] public decimal? DefaultQuantity { get; set; }
        [PropertyDescription(FieldName = "MEDID", Label = "MEDID")] public int? Medid { get; set; }
        [PropertyDescription(FieldName = "PMID", MaxLength = 20, Label = "PMID")] public string Pmid { get; set; }
        [PropertyDescription(FieldName = "LABELER", MaxLength = 50, Label = "Manufacturer")] public string Labeler { get; set; }
        [PropertyDescription(FieldName = "CUSTOM_MEDICATION", Required = true, Label = "Custom Medication")] public bool? CustomMedication { get; set; }
        public BindingListCachedDelete<LILotBLL> AllLots => Children<LILotBLL>("CLINICAL_CODE_ID");
    }
}
