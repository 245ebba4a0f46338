/*
 * Command carrying the medication id to delete, fixed by its constructor.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class DeleteMedCommand : CommandBase
{
    public DeleteMedCommand(int medicationId) : base()
    {
        MedicationId = medicationId;
    }

    public int MedicationId { get; private set; }
}
