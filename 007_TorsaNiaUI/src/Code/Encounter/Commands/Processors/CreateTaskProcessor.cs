/*
 * Creates an Encounter-type task from an encounter, then reloads that encounter so the caller gets
 * its current state. Process works in a fixed order. It checks the privilege through taskSvc,
 * creates the task, shows a success message, and then reloads the encounter through encounterRepo
 * inside processingSvc.ShowAndInvoke. If any step fails, the method returns a failure result and
 * no later step runs.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Tasks;
using System;

#nullable enable
namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class CreateTaskProcessor : ProcessorBase
    {
        protected readonly TaskSvc taskSvc;
        protected readonly IMessageSvc msgSvc;
        private readonly IEncounterRepo encounterRepo;

        public CreateTaskProcessor(
            IMessageSvc msgSvc,
            TaskSvc taskSvc,
            IEncounterRepo encounterRepo,
            IProcessingSvc processingSvc) : base(processingSvc)
        {
            this.encounterRepo = encounterRepo;
            this.msgSvc = msgSvc;
            this.taskSvc = taskSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, CreateTaskCommand command)
        {
            // Check Task priv
            var privCheck = await taskSvc.CanCreateType(TaskType.Encounter);
            // Without the privilege the user sees an error and no task is created.
            if (!privCheck)
            {
                msgSvc.ShowError("You do not have the privilege to create Encounter Tasks", "Error");
                return EncounterCommandResult.MakeFailure();
            }

            // Save task
            var task = await taskSvc.CreateTaskFromSourceObject(encounter, encounter.PatientId, TaskType.Encounter);
            // A null task means nothing was created, so the success message is skipped.
            if (task is null)
            {
                return EncounterCommandResult.MakeFailure();
            }
            msgSvc.ShowSuccess("Task saved.", "Success");
            var ret = await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // Refresh encounter
                    var getRes = await encounterRepo.Get(encounter.EncounterId!.Value);
                    if (!getRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    return EncounterCommandResult.MakeSuccess(getRes.Result);
                });
            return ret;
        }
    }
}
