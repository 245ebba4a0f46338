/*
 * Opens the allergy and intolerance manager dialog for an encounter, but only if the user passes
 * the PatientAllergyView preference check. The encounter the dialog returns becomes the success
 * result. A failed check or a null dialog result gives failure.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.Blazor;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class ManageAllergiesProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly IEncounterRepo encounterRepo;
        protected readonly ICachedPrefRepo prefRepo;
        protected readonly PrefUIHelperSvc PrefUIHelperSvc;

        public ManageAllergiesProcessor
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

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, ManageAllergiesCommand command)
        {
            // The second argument is a phrase naming the action being checked. If the check fails,
            // the dialog is never shown and the final failure is returned.
            if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.PatientAllergyView, "view Allergies and Intolerances"))
            {
                // The key is the name the dialog receives the encounter under, so it has to match
                // the dialog's parameter.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "Encounter", encounter }
                };

                // The dialog is typed to return an EncounterModel, and that encounter becomes the
                // caller's latest encounter on success.
                var result = await dialogSvc.ShowDlg
                <
                    Pages.Patient.Encounter.EncounterAllergyManagerDlg,
                    EncounterModel
                >
                    ("Manage Allergies and Intolerances", parameters, ModalDlgSizes.XL);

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
