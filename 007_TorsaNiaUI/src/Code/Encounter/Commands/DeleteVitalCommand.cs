/*
 * Command carrying the vital id to delete, read-only after construction.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class DeleteVitalCommand : CommandBase
{
    public DeleteVitalCommand(int vitalId)
    {
        this.VitalId = vitalId;
    }

    public int VitalId { get; }
}
