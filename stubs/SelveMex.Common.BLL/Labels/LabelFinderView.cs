// Stand-in for the framework's label finder view (the LABEL_FINDER_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Labels
{
    [ClassDescription(TableName = "LABEL_FINDER_VIEW", KeyField = "LABEL_ID", FriendlyName = "Label Finder View", DataAudited = false)]
    public class LabelFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "LABEL_ID", Label = "Label Id")] public int? LabelId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "LABEL_TYPE", Label = "Label Type")] public LabelType? LabelType { get; set; }
    }
}
