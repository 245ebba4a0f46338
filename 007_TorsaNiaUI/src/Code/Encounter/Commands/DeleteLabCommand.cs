/*
 * Command carrying the lab model to delete, fixed by its constructor.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Data.Encounter.Labs;

public class DeleteLabCommand : CommandBase
{
    public DeleteLabCommand(LabModel lab)
    {
        this.Lab = lab;
    }

    public LabModel Lab { get; private set; }
}
