/*
 * Opens the general clinical code finder, limited to immunizations, for an encounter, but only if
 * the user passes the ImmunizationAdd preference check. A non-null encounter returned by the
 * dialog becomes the success result. Every other path falls through to failure.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class ManageImmunizationsProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly ICachedPrefRepo prefRepo;
        protected readonly PrefUIHelperSvc PrefUIHelperSvc;

        public ManageImmunizationsProcessor
        (
            IDialogSvc dialogSvc,
            ICachedPrefRepo prefRepo,
            PrefUIHelperSvc prefUIHelperSvc
        )
        {
            this.dialogSvc = dialogSvc;
            this.prefRepo = prefRepo;
            PrefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, ManageImmunizationsCommand command)
        {
            // The second argument is a phrase naming the action being checked. A failed check
            // skips the dialog and goes straight to the final failure.
            if (await PrefUIHelperSvc.CheckPrefAccess(PrefName.ImmunizationAdd, "add Immunizations"))
            {
                // DivisionId must have a value here, because .Value throws
                // InvalidOperationException on a null nullable. SearchType limits the shared
                // finder dialog to immunization codes.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "DivisionId", encounter.DivisionId.Value },
                    { "Encounter", encounter },
                    { "SearchType", ClinicalCodeSearchType.Immunization }
                };

                var result = await dialogSvc.ShowDlg
                <
                    ClinicalCodeFinderDlg,
                    EncounterModel
                >
                    ("Immunization Finder", parameters, ModalDlgSizes.Large);

                // Only a non-null encounter counts as success. A null result falls through to the
                // same failure used for denied access.
                if (result != null)
                {
                    return EncounterCommandResult.MakeSuccess(result);
                }
            }

            return EncounterCommandResult.MakeFailure();
        }
    }
}
