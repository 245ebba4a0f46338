/*
 * Removes a procedure from an encounter through ProcedureHelperSvc.Remove and converts the outcome
 * into an EncounterCommandResult.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteProcedureProcessor
    {
        private readonly ProcedureHelperSvc helperSvc;

        public DeleteProcedureProcessor(ProcedureHelperSvc procedureHelperSvc)
        {
            helperSvc = procedureHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteProcedureCommand command)
        {
            var removeRes = await helperSvc.Remove(command.Procedure, encounter);

            // A null result and one with Success false are treated alike and give a failure
            // result.
            if (removeRes?.Success != true)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return EncounterCommandResult.MakeSuccess(removeRes.Result);
        }
    }
}
