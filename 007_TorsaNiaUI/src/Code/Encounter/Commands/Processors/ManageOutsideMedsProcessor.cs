/*
 * Handles the outside-medications command. It requires the outside-medication view preference,
 * opens the patient outside-medication manager at XL size with the encounter, and turns the
 * encounter the dialog returns into a success result.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ManageOutsideMedsProcessor
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IEncounterRepo encounterRepo;
    protected readonly ICachedPrefRepo prefRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ManageOutsideMedsProcessor(
        IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        this.dialogSvc = dialogSvc;
        this.encounterRepo = encounterRepo;
        this.prefRepo = prefRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ManageOutsideMedsCommand command) {
        // The second argument is a phrase that names the action; only the boolean the check
        // returns decides whether the dialog opens.
        if (await PrefUIHelperSvc.CheckPrefAccess(
                PrefName.PatientOutsideMedicationView, "view Outside Medications")) {
            var parameters = new Dictionary<string, object>
            {
                { "Encounter", encounter },
            };

            var result =
                await dialogSvc.ShowDlg<EncounterOutsideMedManagerDlg, EncounterModel>
                    ("Manage Patient Outside Medications", parameters, ModalDlgSizes.XL);

            // A null dialog result becomes failure, so success always carries a non-null encounter
            // from the manager.
            if (result == null) return EncounterCommandResult.MakeFailure();

            return EncounterCommandResult.MakeSuccess(result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
