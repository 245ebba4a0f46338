// Stand-in for the framework's scenario record (SCENARIO).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Scenario
{
    [ClassDescription(TableName = "SCENARIO", FriendlyName = "Scenario")]
    public partial class ScenarioBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SCENARIO_ID")] public int? ScenarioId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "CATEGORY")] public string Category { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "NOTE")] public string Note { get; set; }
        [PropertyDescription(FieldName = "IS_DIVISIONAL")] public bool? IsDivisional { get; set; }
        [PropertyDescription(FieldName = "TEMPORARY")] public bool? Temporary { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
        public BindingListCachedDelete<ScenarioFormBLL> AllScenarioForms => Children<ScenarioFormBLL>("SCENARIO_ID");
    }
}
