/*
 * Declares a check run against an encounter and a command, and it returns an encounter command
 * result.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands;

public interface ICommandDispatchPreconditionCheckerSvc
{
    Task<EncounterCommandResult> Check(EncounterModel encounter, CommandBase command);
}
