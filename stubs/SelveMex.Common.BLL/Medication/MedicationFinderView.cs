// Stand-in for the framework's medication finder view (the MEDICATION_FINDER_VIEW table of db/schema.sql).
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Medication
{
    [ClassDescription(TableName = "MEDICATION_FINDER_VIEW", KeyField = "MEDID", FriendlyName = "Medication Finder View", DataAudited = false)]
    public partial class MedicationFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "MEDID", Label = "MedId")] public int? Medid { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Name")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SIG", Label = "Sig")] public string Sig { get; set; }
        [PropertyDescription(FieldName = "REFILLS", Label = "Refills")] public int? Refills { get; set; }
        [PropertyDescription(FieldName = "DAYS_SUPPLY", Label = "Days Supply")] public int? DaysSupply { get; set; }
        [PropertyDescription(FieldName = "QUANTITY", Label = "Quantity")] public decimal? Quantity { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_UNITS", Label = "Quantity Units")] public string QuantityUnits { get; set; }
        [PropertyDescription(FieldName = "PMID", Label = "PMId")] public string Pmid { get; set; }
        [PropertyDescription(FieldName = "TYPE", Label = "FDB Drug Type")] public FDBDrugType Type { get; set; }
        [PropertyDescription(FieldName = "NDC", Label = "NDC Number")] public string NDC { get; set; }
        [PropertyDescription(FieldName = "FORM", Label = "Form")] public string Form { get; set; }
        [PropertyDescription(FieldName = "STRENGTH", Label = "Strength")] public string Strength { get; set; }
        [PropertyDescription(FieldName = "ROUTE", Label = "Route")] public string Route { get; set; }
        [PropertyDescription(FieldName = "PACKAGE_DESCRIPTION", Label = "Package")] public string PackageDescription { get; set; }
        [PropertyDescription(FieldName = "LABELER", Label = "Labeler")] public string Labeler { get; set; }
        [PropertyDescription(FieldName = "PACKAGE_SIZE", Label = "Package Size")] public double? PackageSize { get; set; }
        [PropertyDescription(FieldName = "FEE", Label = "Fee")] public decimal? Fee { get; set; }
        [PropertyDescription(FieldName = "ON_HAND", Label = "On Hand")] public decimal? OnHand { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clincial Code Id")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_TYPE", Label = "Medication Type")] public MedicationType? MedicationType { get; set; }
        [PropertyDescription(FieldName = "DISPENSABLE_DESCRIPTION", Label = "Dispensable Description")] public string DispensableDescription { get; set; }
        [PropertyDescription(FieldName = "BILLABLE", Label = "Billable")] public bool? Billable { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Label = "Show On Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "CUSTOM", Label = "Custom")] public bool? Custom { get; set; }
        [PropertyDescription(FieldName = "CODE_FOLDER_NAME", Label = "Folder")] public string CodeFolderName { get; set; }
    }
}
