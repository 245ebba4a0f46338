/*
 * Command carrying the medication id to discontinue, set by the constructor and publicly settable.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class DiscontinueMedCommand : CommandBase
{
    public DiscontinueMedCommand(int medicationId) : base()
    {
        MedicationId = medicationId;
    }
    public int MedicationId { get; set; }
}
