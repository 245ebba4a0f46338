/*
 * Removes an injury from an encounter in three gated steps: the injury-edit preference check, a
 * yes/no confirmation, then the repository removal keyed by the command's EncounterInjuryId
 * together with the encounter. The encounter the removal returns is wrapped as success. Denied
 * access, a declined confirmation or a null removal result all give failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Injury;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class RemoveInjuryProcessor : ProcessorBase
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IPatientInjuryRepo injRepo;
    protected readonly PrefUIHelperSvc prefUIHelperSvc;

    public RemoveInjuryProcessor(
        IProcessingSvc processingSvc, IDialogSvc dialogSvc,
        IPatientInjuryRepo injRepo, PrefUIHelperSvc prefUIHelperSvc) : base(processingSvc)
    {
        this.dialogSvc = dialogSvc;
        this.injRepo = injRepo;
        this.prefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, RemoveInjuryCommand command)
    {
        // Removal is gated by the injury edit preference.
        if (await prefUIHelperSvc.CheckPrefAccess(PrefName.SportInjuryEdit, "remove Injuries"))
        {
            // Only DialogResult.Ok goes on; any other value returned by the confirmation ends the
            // command before the repository is called.
            var confirm = await dialogSvc.ShowConfirmation(
                "Are you sure you want to remove this Injury?", false,
                ConfirmLabels.YesNo, "Confirm");

            // bail if not confirmed
            if (confirm != DialogResult.Ok)
                return EncounterCommandResult.MakeFailure();

            var result =
                await injRepo.RemoveInjury(new RemoveInjuryModel(
                    command.EncounterInjuryId, encounter));

            // Success is judged by a non-null Result rather than by a Success flag, so a removal
            // that returns no encounter is treated as failure.
            if (result.Result != null)
                return EncounterCommandResult.MakeSuccess(result.Result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
