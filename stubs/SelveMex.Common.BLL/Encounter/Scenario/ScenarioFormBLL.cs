// Stand-in for the framework's scenario form record (SCENARIO_FORM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Scenario
{
    [ClassDescription(TableName = "SCENARIO_FORM", FriendlyName = "Scenario Form")]
    public partial class ScenarioFormBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SCENARIO_FORM_ID")] public int? ScenarioFormId { get; set; }
        [PropertyDescription(FieldName = "SCENARIO_ID")] public int? ScenarioId { get; set; }
        [PropertyDescription(FieldName = "FRM_ID")] public int? FrmId { get; set; }
    }
}
