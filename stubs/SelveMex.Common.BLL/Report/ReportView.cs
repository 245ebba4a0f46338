// Stand-in for the framework's report view (the REPORT_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Report
{
    [ClassDescription(TableName = "REPORT_VIEW", KeyField = "ID", FriendlyName = "Report View", DataAudited = false)]
    public class ReportView : EntityBase
    {
        [PropertyDescription(FieldName = "ID", Label = "Folder or Report Id")] public int? Id { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "IS_FOLDER", Label = "Is Folder")] public bool? IsFolder { get; set; }
        [PropertyDescription(FieldName = "IS_PUBLISHED", Label = "Is Published")] public bool? IsPublished { get; set; }
        [PropertyDescription(FieldName = "PUBLISH_CONTEXT", Label = "Publish Context")] public ReportPublishContext? PublishContext { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
    }
}
