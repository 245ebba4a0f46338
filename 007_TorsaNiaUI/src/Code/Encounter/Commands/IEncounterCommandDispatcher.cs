/*
 * Declares dispatching a command against an encounter, and it returns an encounter command result.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands;

public interface IEncounterCommandDispatcher
{
    Task<EncounterCommandResult> DispatchCommand(EncounterModel encounter, CommandBase command);
}
