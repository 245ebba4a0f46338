/*
 * Command carrying the outside medication id to deactivate, set by the constructor and still
 * publicly settable.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class DeactivateOutsideMedCommand : CommandBase
{
    public int OutsideMedicationId { get; set; }
    public DeactivateOutsideMedCommand(int outsideMedicationId)
        : base()
    {
        this.OutsideMedicationId = outsideMedicationId;
    }
}
