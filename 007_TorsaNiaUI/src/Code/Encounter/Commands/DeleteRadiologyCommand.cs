/*
 * Command carrying the radiology model to delete, fixed at construction through a private setter.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Data.Encounter.Radiologies;

public class DeleteRadiologyCommand : CommandBase
{
    public DeleteRadiologyCommand(RadiologyModel rad)
    {
        this.Radiology = rad;
    }

    public RadiologyModel Radiology { get; private set; }
}
