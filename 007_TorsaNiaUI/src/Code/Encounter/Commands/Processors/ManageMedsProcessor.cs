/*
 * Handles the manage-medications command. Once the medication-add preference check passes, it
 * opens the medication finder with the encounter as its only parameter and wraps the encounter it
 * returns in a success result. Denied access and a null dialog result both become failure, so
 * callers get the same result type either way.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ManageMedsProcessor
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IEncounterRepo encounterRepo;
    protected readonly ICachedPrefRepo prefRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ManageMedsProcessor(
        IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        this.dialogSvc = dialogSvc;
        this.encounterRepo = encounterRepo;
        this.prefRepo = prefRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ManageMedsCommand command) {
        if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.MedicationAdd, "add Medications")) {
            var parameters = new Dictionary<string, object>
            {
                { "Encounter", encounter },
            };

            var result =
                await dialogSvc.ShowDlg<MedFinderDlg, EncounterModel>
                    ("Medication Finder",
                        parameters,
                        ModalDlgSizes.Large);

            // A null result means the finder returned no encounter, so the caller gets failure
            // rather than a success that carries null.
            if (result == null) return EncounterCommandResult.MakeFailure();

            return EncounterCommandResult.MakeSuccess(result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
