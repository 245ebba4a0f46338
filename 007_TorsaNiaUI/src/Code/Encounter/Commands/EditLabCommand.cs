/*
 * Carries the lab model to edit, set by the constructor and read-only outside the class.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Labs;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditLabCommand : CommandBase
{
    public EditLabCommand(LabModel lab)
    {
        Lab = lab;
    }

    public LabModel Lab { get; private set; }
}
