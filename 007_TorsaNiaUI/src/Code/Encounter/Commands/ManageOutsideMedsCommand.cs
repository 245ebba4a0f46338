/*
 * Carries no data; the dispatcher routes it by type alone to ManageOutsideMedsProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageOutsideMedsCommand : CommandBase
{
    public ManageOutsideMedsCommand()
    {

    }
}
