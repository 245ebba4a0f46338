/*
 * Concrete scenario view row type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Scenario
{
    public class ScenarioViewModel : ScenarioViewModelBase
    {
        public ScenarioViewModel() : base()
        {
        }
    }
}
