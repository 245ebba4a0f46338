/*
 * Carries no data; the dispatcher routes it by type alone to ManageRadiologiesProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageRadiologiesCommand : CommandBase
{
    public ManageRadiologiesCommand()
    {

    }
}
