/*
 * Carries no data; the dispatcher calls RefreshProcessor without passing the command itself.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class RefreshCommand : CommandBase
{
    public RefreshCommand()
    {

    }
}
