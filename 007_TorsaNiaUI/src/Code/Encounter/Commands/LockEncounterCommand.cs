/*
 * Carries no data; the dispatcher routes it by type alone to LockEncounterProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class LockEncounterCommand : CommandBase
{
    public LockEncounterCommand()
    {

    }
}
