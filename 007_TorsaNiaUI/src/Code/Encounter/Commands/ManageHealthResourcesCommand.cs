/*
 * Carries no data; the dispatcher routes it by type alone to ManageHealthResourcesProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageHealthResourcesCommand : CommandBase
{
    public ManageHealthResourcesCommand()
    {

    }
}
