/*
 * Carries no data; the dispatcher routes it by type alone to ManageProceduresProcessor.
 */
using TorsaNia.UI.Code.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class ManageProceduresCommand : CommandBase
{
    public ManageProceduresCommand()
    {

    }
}
