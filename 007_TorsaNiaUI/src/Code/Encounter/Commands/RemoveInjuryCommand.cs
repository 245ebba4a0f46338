/*
 * Carries the encounter injury id to remove, fixed by the constructor; the dispatcher sends it to
 * RemoveInjuryProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class RemoveInjuryCommand : CommandBase
{
    public RemoveInjuryCommand(int encInjuryId)
    {
        EncounterInjuryId = encInjuryId;
    }

    public int EncounterInjuryId { get; private set; }
}
