/*
 * Carries the id of the medication to renew, set once through the constructor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class RenewToEncounterCommand : CommandBase
{
    public RenewToEncounterCommand(int medId)
    {
        MedicationId = medId;
    }

    public int MedicationId { get; private set; }
}
