/*
 * Carries no data; the dispatcher routes it by type alone to ManageImmunizationsProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageImmunizationsCommand : CommandBase
{
    public ManageImmunizationsCommand()
    {

    }
}
