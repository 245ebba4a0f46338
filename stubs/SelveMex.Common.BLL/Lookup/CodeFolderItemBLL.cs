// Stand-in for the framework's code folder item record (CODE_FOLDER_ITEM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CODE_FOLDER_ITEM", FriendlyName = "Code Folder Item")]
    public class CodeFolderItemBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CODE_FOLDER_ITEM_ID")] public int? CodeFolderItemId { get; set; }
        [PropertyDescription(FieldName = "CODE_FOLDER_ID")] public int? CodeFolderId { get; set; }
        /// <summary>The clinical code (procedure, lab, immunization, radiology) or diagnosis a code folder holds.</summary>
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSTIC_CODE_ID")] public int? DiagnosticCodeId { get; set; }
        /// <summary>The class of the row (its name), for the classes that share CODE_FOLDER_ITEM.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }
    }
}
