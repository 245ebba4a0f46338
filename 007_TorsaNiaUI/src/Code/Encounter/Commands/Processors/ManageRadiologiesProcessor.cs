/*
 * Handles the manage-radiologies command. After the radiology-add preference check, it opens the
 * clinical code finder in radiology search mode with the encounter's division and wraps the
 * returned encounter as success. Denied access and a null dialog result both fall through to the
 * single failure return.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ManageRadiologiesProcessor
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IEncounterRepo encounterRepo;
    protected readonly ICachedPrefRepo prefRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ManageRadiologiesProcessor(
        IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        this.dialogSvc = dialogSvc;
        this.encounterRepo = encounterRepo;
        this.prefRepo = prefRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ManageRadiologiesCommand command) {
        if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.PatientRadiologyAdd, "add Radiology Orders")) {
            // DivisionId.Value is read unconditionally, so the encounter must have a division
            // here; a null DivisionId throws before the finder is shown.
            var parameters = new Dictionary<string, object>
            {
                { "DivisionId", encounter.DivisionId.Value },
                { "Encounter", encounter },
                { "SearchType", ClinicalCodeSearchType.Radiology },
            };

            var result =
                await dialogSvc.ShowDlg<ClinicalCodeFinderDlg, EncounterModel>
                    ("Radiology Finder", parameters, ModalDlgSizes.Large);

            // Any non-null encounter counts as success; nothing checks whether the finder changed
            // anything.
            if (result != null) return EncounterCommandResult.MakeSuccess(result);
        }

        return EncounterCommandResult.MakeFailure();
    }
}
