// Stand-in for the framework's label record (LABEL).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Labels
{
    [ClassDescription(TableName = "LABEL", FriendlyName = "Label")]
    public class LabelBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LABEL_ID")] public int? LabelId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "LABEL_TYPE")] public LabelType? LabelType { get; set; }
        [PropertyDescription(FieldName = "LABEL_DEFINITION")] public string LabelDefinition { get; set; }
        [PropertyDescription(FieldName = "IS_PUBLISHED")] public bool? IsPublished { get; set; }
    }
}
