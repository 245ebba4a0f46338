/*
 * Removes a lab from an encounter through LabHelperSvc.Remove and wraps the outcome as an
 * EncounterCommandResult.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteLabProcessor
    {
        private readonly LabHelperSvc helperSvc;

        public DeleteLabProcessor(LabHelperSvc labHelperSvc)
        {
            helperSvc = labHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteLabCommand command)
        {
            var removeRes = await helperSvc.Remove(command.Lab, encounter);

            // A null result or one with Success false both give a failure result.
            if (removeRes?.Success != true)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return EncounterCommandResult.MakeSuccess(removeRes.Result);
        }
    }
}
