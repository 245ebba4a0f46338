/*
 * Records a result for a PPD on an encounter. After the immunization-edit preference check, it
 * loads the patient's PPDs that have no result. It picks one directly when exactly one exists and
 * asks the user to choose from a list otherwise. It then rejects a choice already tied to this
 * encounter and opens the PPD editor in result mode. The editor's returned encounter becomes
 * success; every other exit is failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Immunizations;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ResultPpdProcessor
{
    protected readonly IDialogSvc dialogSvc;
    protected readonly IPpdRepo ppdRepo;
    protected readonly ICachedPrefRepo prefRepo;
    protected readonly PrefUIHelperSvc PrefUIHelperSvc;

    public ResultPpdProcessor(
        IDialogSvc dialogSvc, IPpdRepo ppdRepo, ICachedPrefRepo prefRepo,
        PrefUIHelperSvc prefUIHelperSvc)
    {
        this.dialogSvc = dialogSvc;
        this.ppdRepo = ppdRepo;
        this.prefRepo = prefRepo;
        PrefUIHelperSvc = prefUIHelperSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ResultPpdCommand command) {
        if (await PrefUIHelperSvc.CheckPrefAccess(
                PrefName.PatientImmunizationEdit, "edit PPDs")) {
            // The list starts empty, so a missing encounter or PatientId skips the repository and
            // leads to the selection dialog with nothing in it.
            var ppds = new List<PpdModel>();

            if (encounter?.PatientId != null)
                ppds = (await ppdRepo.PpdsWithoutResults(encounter.PatientId.Value)).Result;

            PpdModel selectedPpd;

            // Exactly one candidate skips the picker, while zero or several both open the list
            // dialog; with two PPDs, for example, both are shown and the user's pick, or null,
            // comes back.
            if (ppds.Count == 1) {
                selectedPpd = ppds.First();
            } else {
                var ppdListParameters = new Dictionary<string, object>
                {
                    { "Encounter", encounter }, { "PpdList", ppds },
                };

                selectedPpd =
                    await dialogSvc.ShowDlg<PPDResultListDlg,
                            PpdModel>
                        ("PPDs without a Result",
                            ppdListParameters,
                            ModalDlgSizes.Small);
            }

            // A null selection or a PPD already on the encounter stops here; the duplicate check
            // shows its own message first.
            if (selectedPpd == null || await AlreadyAssociatedWithEncounter(encounter, selectedPpd)) return EncounterCommandResult.MakeFailure();

            var ppdParameters = new Dictionary<string, object>
            {
                { "PpdModel", selectedPpd },
                { "IsResult", true },
                { "Encounter", encounter },
            };

            var appdr =
                await dialogSvc
                    .ShowDlg<PPDEditorDlg, EncounterModel>
                        ("PPD Editor",
                            ppdParameters,
                            ModalDlgSizes.Small);

            if (appdr != null) return EncounterCommandResult.MakeSuccess(appdr);
        }

        return EncounterCommandResult.MakeFailure();
    }

    /// <summary>
    /// Compares ImmTbInfoId against each PPD on the encounter. On a match it shows an OK dialog
    /// telling the user to choose edit, then returns true.
    /// </summary>
    public async Task<bool> AlreadyAssociatedWithEncounter(
        EncounterModel encounter, PpdModel ppd) {
        if (encounter.PPDs.Any(p => p.ImmTbInfoId == ppd.ImmTbInfoId)) {
            await dialogSvc.ShowOkDlg(
                "Selected PPD is already associated with this Encounter.  Please choose edit if you want to modify it.",
                "Confirm", false,
                ModalDlgSizes.Small);
            return true;
        }

        return false;
    }
}
