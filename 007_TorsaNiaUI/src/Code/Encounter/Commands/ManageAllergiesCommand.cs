/*
 * Carries no data; the dispatcher routes it by type alone to ManageAllergiesProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageAllergiesCommand : CommandBase
{
    public ManageAllergiesCommand()
    {

    }
}
