/*
 * Command carrying the id of a scenario to apply; it defaults to zero.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class ApplyScenarioCommand : CommandBase
{
    public int ScenarioId { get; set; }
}
