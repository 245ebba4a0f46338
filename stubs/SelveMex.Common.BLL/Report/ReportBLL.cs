// Stand-in for the framework's report record (REPORT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Report
{
    [ClassDescription(TableName = "REPORT", FriendlyName = "Report")]
    public class ReportBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REPORT_ID")] public int? ReportId { get; set; }
        [PropertyDescription(FieldName = "REPORT_FOLDER_ID")] public int? ReportFolderId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "IS_PUBLISHED")] public bool? IsPublished { get; set; }
        [PropertyDescription(FieldName = "PUBLISH_CONTEXT")] public ReportPublishContext? PublishContext { get; set; }
        [PropertyDescription(FieldName = "REPORT_CONTENTS")] public byte[] ReportContents { get; set; }
    }
}
