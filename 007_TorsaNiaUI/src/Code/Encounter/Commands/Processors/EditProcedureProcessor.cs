/*
 * Updates a procedure on the encounter by passing it, with the encounter, to the procedure helper
 * service and mapping the helper's response onto a command result.
 */
using TorsaNia.UI.Code.Data.Encounter;

using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditProcedureProcessor
    {
        private readonly ProcedureHelperSvc procHelperSvc;

        public EditProcedureProcessor(ProcedureHelperSvc procHelperSvc)
        {            
            this.procHelperSvc = procHelperSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditProcedureCommand command)
        {

            var r = await this.procHelperSvc.Update(
                command.Procedure,
                encounter
                );

            // Success requires a non-null response with Success true.
            return r?.Success == true ? EncounterCommandResult.MakeSuccess(r.Result) : EncounterCommandResult.MakeFailure(null);
        }
    }
}
