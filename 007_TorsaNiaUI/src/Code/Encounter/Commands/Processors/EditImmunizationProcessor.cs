/*
 * Updates an immunization on the encounter by delegating to the immunization helper service and
 * turning its response into a command result.
 */
using TorsaNia.UI.Code.Data.Encounter;

using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditImmunizationProcessor
    {
        private readonly ImmunizationHelperSvc helperSvc;

        public EditImmunizationProcessor(ImmunizationHelperSvc helperSvc)
        {
            this.helperSvc = helperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditImmunizationCommand command)
        {
            var r = await this.helperSvc.Update(
                command.Immunization,
                encounter
                );

            // A null response, or one whose Success is not true, fails with no encounter.
            // Otherwise the response's Result is returned.
            return r?.Success == true ? EncounterCommandResult.MakeSuccess(r.Result) : EncounterCommandResult.MakeFailure(null);            
        }
    }
}
