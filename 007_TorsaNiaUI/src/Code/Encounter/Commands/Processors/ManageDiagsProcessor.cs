/*
 * Opens the diagnosis finder dialog for an encounter, but only if the user passes the DiagnosisAdd
 * preference check. The encounter the dialog returns becomes the success result. A failed check or
 * a null dialog result gives failure.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class ManageDiagsProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly IEncounterRepo encounterRepo;
        protected readonly ICachedPrefRepo prefRepo;
        protected readonly PrefUIHelperSvc PrefUIHelperSvc;

        public ManageDiagsProcessor
        (
            IDialogSvc dialogSvc,
            IEncounterRepo encounterRepo,
            ICachedPrefRepo prefRepo,
            PrefUIHelperSvc prefUIHelperSvc
        )
        {
            this.dialogSvc = dialogSvc;
            this.encounterRepo = encounterRepo;
            this.prefRepo = prefRepo;
            PrefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, ManageDiagsCommand command)
        {
            // The second argument is a phrase naming the action being checked. If the check fails,
            // no dialog is shown.
            if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.DiagnosisAdd, "add Diagnoses"))
            {
                // The "Encounter" key is the name the finder dialog receives the encounter under.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "Encounter", encounter }
                };

                // The finder is shown at Large size and returns the encounter as it stands after
                // any diagnoses chosen in it.
                var result = await dialogSvc.ShowDlg
                <
                    DiagnosticCodeFinderDlg,
                    EncounterModel
                >
                    ("Diagnosis Finder", parameters, ModalDlgSizes.Large);

                // A null result means the dialog closed without returning an encounter, and it is
                // reported as failure.
                if (result == null)
                {
                    return EncounterCommandResult.MakeFailure();
                }
                else
                {
                    return EncounterCommandResult.MakeSuccess(result);
                }
            }

            return EncounterCommandResult.MakeFailure();
        }
    }
}
