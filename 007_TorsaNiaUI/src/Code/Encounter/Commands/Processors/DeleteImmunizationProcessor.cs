/*
 * Removes an immunization from an encounter by handing the work to ImmunizationHelperSvc.Remove,
 * then turns its outcome into an EncounterCommandResult.
 */
using System;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;

#nullable enable

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteImmunizationProcessor
    {
        private readonly ImmunizationHelperSvc helperSvc;

        public DeleteImmunizationProcessor(ImmunizationHelperSvc immunizationHelperSvc)
        {
            helperSvc = immunizationHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteImmunizationCommand command)
        {
            var removeRes = await helperSvc.Remove(command.Immunization, encounter);

            // This check fails for both a null result and a result whose Success is false.
            if (removeRes?.Success != true)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return EncounterCommandResult.MakeSuccess(removeRes.Result);
        }
    }
}
