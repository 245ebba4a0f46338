/*
 * Carries the id of the vital to edit, set once by the constructor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditVitalCommand : CommandBase
{
    public EditVitalCommand(int vitalId)
    {
        VitalId = vitalId;
    }

    public int VitalId { get; }
}
