// Stand-in for the framework's report folder record (REPORT_FOLDER).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Report
{
    [ClassDescription(TableName = "REPORT_FOLDER", FriendlyName = "Report Folder")]
    public class ReportFolderBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REPORT_FOLDER_ID")] public int? ReportFolderId { get; set; }
        [PropertyDescription(FieldName = "PARENT_FOLDER_ID")] public int? ParentFolderId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }

        /// <summary>The other name callers give the folder's id.</summary>
        public int? FolderId => ReportFolderId;
    }
}
