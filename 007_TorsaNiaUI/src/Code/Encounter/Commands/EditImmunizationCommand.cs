/*
 * Carries the immunization model to edit, set once by the constructor; the dispatcher hands it to
 * EditImmunizationProcessor.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditImmunizationCommand : CommandBase
{
    public EditImmunizationCommand(ImmunizationModel immunization)
    {
        this.Immunization = immunization;
    }

    public ImmunizationModel Immunization { get; private set; }
}
