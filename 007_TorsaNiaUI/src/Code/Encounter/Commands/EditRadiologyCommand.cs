/*
 * Carries the radiology model to edit, set by the constructor and not replaceable from outside.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditRadiologyCommand : CommandBase
{
    public EditRadiologyCommand(RadiologyModel rad)
    {
        Radiology = rad;
    }

    public RadiologyModel Radiology { get; private set; }
}
