/*
 * Runs the task editor for a task linked to the encounter. It then reloads the encounter by its id
 * under the processing service and returns the reloaded encounter.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Tasks;

using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditTaskProcessor : ProcessorBase
    {
        protected readonly TaskSvc taskSvc;
        private readonly IEncounterRepo encounterRepo;

        public EditTaskProcessor(TaskSvc taskSvc, IEncounterRepo encounterRepo, IProcessingSvc processingSvc) : base(processingSvc)
        {
            this.encounterRepo = encounterRepo;
            this.taskSvc = taskSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditTaskCommand command)
        {
            var t = await this.taskSvc.DoEditTask(command.TaskId);
            // A null from DoEditTask fails before any reload.
            if (t == null)
            {
                return EncounterCommandResult.MakeFailure(null);
            }

            // ShowAndInvoke passes the lambda's command result straight back. EncounterId.Value
            // requires the encounter to have an id.
            return await this.processingSvc.ShowAndInvoke(async () => {
                var rr = await this.encounterRepo.Get(encounter.EncounterId.Value);
                return rr.Success ? EncounterCommandResult.MakeSuccess(rr.Result) : EncounterCommandResult.MakeFailure(null);

            });
        }
    }
}
