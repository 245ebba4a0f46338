/*
 * Removes a radiology item from an encounter by calling RadiologyHelperSvc.Remove and wrapping its
 * result as an EncounterCommandResult.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteRadiologyProcessor
    {
        private readonly RadiologyHelperSvc helperSvc;

        public DeleteRadiologyProcessor(RadiologyHelperSvc radiologyHelperSvc)
        {
            helperSvc = radiologyHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteRadiologyCommand command)
        {
            var removeRes = await helperSvc.Remove(command.Radiology, encounter);

            // This fails when the helper returns null or when its Success is anything but true.
            if (removeRes?.Success != true)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return EncounterCommandResult.MakeSuccess(removeRes.Result);
        }
    }
}
