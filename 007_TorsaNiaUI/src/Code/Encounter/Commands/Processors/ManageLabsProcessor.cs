/*
 * Handles the manage-labs encounter command. It checks the lab-add preference, then opens the
 * clinical code finder in laboratory search mode for the encounter. The encounter the dialog
 * returns becomes a success result, and a failed preference check or a null dialog result both
 * give failure.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ManageLabsProcessor
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IEncounterRepo encounterRepo;
    protected readonly ICachedPrefRepo prefRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ManageLabsProcessor(
        IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        this.dialogSvc = dialogSvc;
        this.encounterRepo = encounterRepo;
        this.prefRepo = prefRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ManageLabsCommand command) {
        if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.LabAdd, "add Labs")) {
            // DivisionId.Value is read without a null check, so this path expects the encounter to
            // have a division; an empty value would throw before the dialog opens.
            var parameters = new Dictionary<string, object>
            {
                {"DivisionId", encounter.DivisionId.Value},
                {"Encounter", encounter},
                {"SearchType", ClinicalCodeSearchType.Laboratory},
            };

            var result =
                await dialogSvc.ShowDlg<ClinicalCodeFinderDlg, EncounterModel>
                    ("Lab Finder", parameters, ModalDlgSizes.Large);

            if (result != null) return EncounterCommandResult.MakeSuccess(result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
