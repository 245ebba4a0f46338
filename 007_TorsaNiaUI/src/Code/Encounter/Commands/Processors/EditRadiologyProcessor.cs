/*
 * Updates a radiology entry on the encounter through the radiology helper service and returns the
 * helper's resulting encounter on success.
 */
using TorsaNia.UI.Code.Data.Encounter;

using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditRadiologyProcessor
    {
        private readonly RadiologyHelperSvc helperSvc;

        public EditRadiologyProcessor(RadiologyHelperSvc helperSvc)
        {
            this.helperSvc = helperSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditRadiologyCommand command)
        {
            var r = await this.helperSvc.Update(
                command.Radiology,
                encounter
                );

            // A null response and a Success other than true both yield a failure with no
            // encounter.
            return r?.Success == true ? EncounterCommandResult.MakeSuccess(r.Result) : EncounterCommandResult.MakeFailure(null);
        }
    }
}
