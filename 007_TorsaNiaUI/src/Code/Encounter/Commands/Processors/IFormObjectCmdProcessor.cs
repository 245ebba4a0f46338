/*
 * Declares processing a form-object command against an encounter, and it returns an encounter
 * command result.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Forms.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public interface IFormObjectCmdProcessor
{
    Task<EncounterCommandResult> Process(EncounterModel encounter, FormObjectCommandBase command);
}
