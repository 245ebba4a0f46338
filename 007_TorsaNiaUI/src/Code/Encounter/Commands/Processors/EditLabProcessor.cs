/*
 * Updates a lab entry on the encounter through the lab helper service and converts its response
 * into a command result.
 */
using TorsaNia.UI.Code.Data.Encounter;

using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditLabProcessor
    {
        private readonly LabHelperSvc helperSvc;

        public EditLabProcessor(LabHelperSvc helperSvc)
        {
            this.helperSvc = helperSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditLabCommand command)
        {
            var r = await this.helperSvc.Update(
                command.Lab,
                encounter
                );

            // A null response fails just like an unsuccessful one, and both carry no encounter.
            return r?.Success == true ? EncounterCommandResult.MakeSuccess(r.Result) : EncounterCommandResult.MakeFailure(null);
        }
    }
}
