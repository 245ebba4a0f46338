/*
 * Opens the extra-large medication editor dialog with the current encounter and the result of
 * JsonHelper.Clone on the command's medication. Whatever encounter the dialog returns is wrapped
 * as success.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditMedProcessor
    {
        private readonly IDialogSvc dialogSvc;

        public EditMedProcessor(IDialogSvc dialogSvc)
        {
            this.dialogSvc = dialogSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditMedCommand command)
        {
            var med = JsonHelper.Clone(command.Med);
            if(med == null)
            {
                return EncounterCommandResult.MakeFailure(null);
            }

            Dictionary<string, object> parms = new Dictionary<string, object>
            {
                { "Medication", med },
                { "Encounter", encounter }
            };


            var r = await this.dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>("Medication Editor", parms, ModalDlgSizes.XL);
            // A null dialog result is passed to MakeSuccess too, so this processor fails only when
            // Clone yields null.
            return EncounterCommandResult.MakeSuccess(r);           
        }
    }
}
