// Stand-in for the framework's diagnostic code record (DIAGNOSTIC_CODE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "DIAGNOSTIC_CODE", FriendlyName = "Diagnostic Code")]
    public class DiagnosticCodeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID", Label = "Diagnostic Code ID")] public int? DiagnosticCodeId { get; set; }
        [PropertyDescription(FieldName = "DSM_IV", Required = true, Label = "DSM-IV")] public bool? DsmIv { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_TYPE", Label = "Type")] public DiagnosticCodeType? DiagnosticCodeType { get; set; }
        [PropertyDescription(FieldName = "CODE_FOLDER_NAME", Label = "Folder")] public string CodeFolderName { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 8, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "AXIS", Label = "Axis")] public DSMIVAxis? Axis { get; set; }
        [PropertyDescription(FieldName = "CREATE_PROBLEM", Required = true, Label = "Create Problem")] public bool? CreateProblem { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "SEARCHABLE", Required = true, Label = "Searchable")] public bool? Searchable { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "DO_NOT_INCLUDE_ON_CLAIMS", Label = "Do not include on Claims")] public bool? DoNotIncludeOnClaims { get; set; }
        [PropertyDescription(FieldName = "ORDER_NUMBER", Label = "Order Number")] public int? OrderNumber { get; set; }
        [PropertyDescription(FieldName = "HEADER_LEVEL", Label = "Header Level")] public bool? HeaderLevel { get; set; }
        [PropertyDescription(FieldName = "SPECIFIERS", MaxLength = 2000, Label = "Specifiers")] public string Specifiers { get; set; }
    }
}
