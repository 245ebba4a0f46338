
namespace TorsaNia.UI.Code.Data.Encounter.Scenario
{
    /// <summary>
    /// class representing ApplyScenarioModel model.
    /// </summary>
    public class ApplyScenarioModel : ApplyScenarioModelBase
    {
    }
}
