/*
 * Opens the PPD editor for one PPD already on the encounter, but only when the user passes the
 * PatientImmunizationEdit preference check. The PPD is found by ImmTbInfoId among encounter.PPDs.
 * It is passed through JsonHelper.Clone to the small dialog together with the encounter.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Immunizations;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditPpdProcessor
    {
        protected readonly IDialogSvc dialogSvc;

        protected readonly IEncounterRepo encounterRepo;

        protected readonly ICachedPrefRepo prefRepo;

        protected readonly PrefUIHelperSvc PrefUIHelperSvc;
        public EditPpdProcessor(IDialogSvc dialogSvc, IEncounterRepo encounterRepo, ICachedPrefRepo prefRepo, PrefUIHelperSvc prefUIHelperSvc)
        {
            this.dialogSvc = dialogSvc;
            this.encounterRepo = encounterRepo;
            this.prefRepo = prefRepo;
            this.PrefUIHelperSvc = prefUIHelperSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditPpdCommand command)
        {
            // A failed access check skips straight to the final failure, and no dialog opens.
            if (await this.PrefUIHelperSvc.CheckPrefAccess(PrefName.PatientImmunizationEdit, "edit PPDs"))
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();
                // FirstOrDefault takes the first PPD with a matching id and gives null when none
                // match.
                PpdModel ppd = encounter.PPDs.FirstOrDefault(p => p.ImmTbInfoId == command.ImmTbInfoId);
                if (ppd == null)
                {
                    return EncounterCommandResult.MakeFailure(null);
                }

                parms.Add("PpdModel", JsonHelper.Clone(ppd));
                parms.Add("Encounter", encounter);

                var enc = await this.dialogSvc.ShowDlg<PPDEditorDlg, EncounterModel>("PPD Editor", parms, ModalDlgSizes.Small);
                if (enc != null)
                {
                    return EncounterCommandResult.MakeSuccess(enc);
                }
            }
            // This is reached when access is refused or the dialog returns null. A missing PPD
            // fails earlier.
            return EncounterCommandResult.MakeFailure(null);
        }
    }
}
