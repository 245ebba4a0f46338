/*
 * Carries no data; the dispatcher routes it by type alone to ManageMedsProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageMedsCommand : CommandBase
{
    public ManageMedsCommand()
    {

    }
}
