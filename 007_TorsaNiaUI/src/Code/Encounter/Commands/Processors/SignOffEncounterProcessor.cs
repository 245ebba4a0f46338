/*
 * Signs off an encounter through one of two completion flows, then reloads the encounter inside
 * processingSvc.ShowAndInvoke. When the command has a TaskId, it fetches that task and completes
 * it through DoComplete. Otherwise it calls DoEncounterComplete with the encounter id, note id and
 * note row version, which requires EncounterId and EncounterNoteId to have values. A null from
 * either flow ends in failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public sealed class SignOffEncounterProcessor : ProcessorBase
{
    private TaskSvc taskSvc;
    private IEncounterRepo encounterRepo;
    private ITaskRepo taskRepo;

    public SignOffEncounterProcessor(TaskSvc taskSvc, IEncounterRepo encounterRepo,
        IProcessingSvc processingSvc, ITaskRepo taskRepo) : base(processingSvc) {
        this.taskSvc = taskSvc;
        this.encounterRepo = encounterRepo;
        this.taskRepo = taskRepo;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, SignOffEncounterCommand command) {

        // new pipeline for signing off during a task
        if (command.TaskId.HasValue) {
            var taskResult = await taskRepo.Get(command.TaskId.Value);
            var taskDlg = await taskSvc.DoComplete(taskResult.Result);
            if (taskDlg == null) // null if the user chose not to complete
                return EncounterCommandResult.MakeFailure();
        }
        // old pipeline for signing off an encounter manually (from encounter pg)
        else if ((await 
                     taskSvc.DoEncounterComplete(
                         encounter.EncounterId.Value,
                         encounter.EncounterNoteId.Value,
                         encounter.EncounterNoteRowVersion))
                 == null) return EncounterCommandResult.MakeFailure();

        // The reload runs only after completion succeeds, so a failed Get returns failure even
        // though the sign-off has already happened.
        return await processingSvc.ShowAndInvoke(async () => {
            var encResult = await encounterRepo.Get(encounter.EncounterId.Value);
            return encResult.Success
                ? EncounterCommandResult.MakeSuccess(encResult.Result)
                : EncounterCommandResult.MakeFailure();
        });
    }
}
