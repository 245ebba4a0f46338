// Stand-in for the framework's clinical code record (CLINICAL_CODE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLINICAL_CODE", FriendlyName = "Clinical Code")]
    public class ClinicalCodeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code ID")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 40, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "CODE_FOLDER_NAME", Label = "Folder")] public string CodeFolderName { get; set; }
        [PropertyDescription(FieldName = "CODE_TYPE", Required = true, Label = "Code Type")] public ClinicalCodeType? CodeType { get; set; }
        [PropertyDescription(FieldName = "CODE_SOURCE", Required = true, Label = "Code Source")] public ClinicalCodeSource? CodeSource { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 40, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "REVENUE_CODE", MaxLength = 20, Label = "Revenue Code")] public string RevenueCode { get; set; }
        [PropertyDescription(FieldName = "BURSAR_CODE", MaxLength = 20, Label = "Bursar Code")] public string BursarCode { get; set; }
        [PropertyDescription(FieldName = "FEE", Label = "Fee")] public decimal? Fee { get; set; }
        [PropertyDescription(FieldName = "RVUS", Label = "RVUs")] public decimal? Rvus { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Required = true, Label = "Show on Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "PLACE_OF_SERVICE_ID", Label = "Place of Service ID")] public int? PlaceOfServiceId { get; set; }
        [PropertyDescription(FieldName = "SEARCHABLE", Required = true, Label = "Searchable")] public bool? Searchable { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "BILLABLE", Required = true, Label = "Billable")] public bool? Billable { get; set; }
        [PropertyDescription(FieldName = "UNITS", MaxLength = 30, Label = "Units")] public string Units { get; set; }
        [PropertyDescription(FieldName = "PUBLISH_LAB_RESULTS", Label = " Publish Results to Portal")] public bool? PublishLabResults { get; set; }
        [PropertyDescription(FieldName = "PRN", Label = "PRN")] public bool? Prn { get; set; }
        /// <summary>The class of the row (its name), for the classes that share CLINICAL_CODE.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }
    }
}
