/*
 * Command carrying the immunization model to delete, fixed at construction because its setter is
 * private.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Data.Encounter.Immunizations;

public class DeleteImmunizationCommand : CommandBase
{
    public DeleteImmunizationCommand(ImmunizationModel immunization)
    {
        this.Immunization = immunization;
    }

    public ImmunizationModel Immunization { get; private set; }
}
