/*
 * Carries no data; the dispatcher routes it by type alone to ManageLabsProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageLabsCommand : CommandBase
{
    public ManageLabsCommand()
    {
    }
}
