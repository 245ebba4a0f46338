// Stand-in for the framework's chart template record (CHART_TEMPLATE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Charting
{
    [ClassDescription(TableName = "CHART_TEMPLATE", FriendlyName = "Chart Template")]
    public class ChartTemplateBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CHART_TEMPLATE_ID", Label = "Chart Template ID")] public int? ChartTemplateId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "TEMPLATE", Required = true, Label = "Template")] public byte[] Template { get; set; }
        [PropertyDescription(FieldName = "TASK_TAG_ID", Label = "Task")] public int? TaskTagId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
