/*
 * Carries the most recent encounter model back from a code action.
 */
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ProcessCodeActionResult
{
    public EncounterModel LatestEncounter { get; set; }
}
