// Stand-in for the framework's scenario view (the SCENARIO_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Scenario
{
    [ClassDescription(TableName = "SCENARIO_VIEW", KeyField = "SCENARIO_ID", FriendlyName = "Scenario View", DataAudited = false)]
    public class ScenarioView : EntityBase
    {
        [PropertyDescription(FieldName = "SCENARIO_ID", Label = "Scenario Id")] public int? ScenarioId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "CATEGORY", Label = "Category")] public string Category { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "IS_DIVISIONAL", Label = "Divisional")] public bool? IsDivisional { get; set; }
        [PropertyDescription(FieldName = "TEMPORARY", Label = "Temporary")] public bool? Temporary { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
    }
}
