/*
 * Opens the small outside medication editor with the result of JsonHelper.Clone on the command's
 * medication, stamped with the current encounter's note id and row version.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Pages.Patient.Encounter;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditOutsideMedProcessor
    {
        private readonly IDialogSvc dialogSvc;

        public EditOutsideMedProcessor(IDialogSvc dialogSvc)
        {
            this.dialogSvc = dialogSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditOutsideMedCommand command)
        {
            var med = JsonHelper.Clone(command.Med);
            // Only a null from Clone fails, and every other path returns success.
            if (med == null)
            {
                return EncounterCommandResult.MakeFailure(null);
            }
            // The note id and row version are set on the object Clone returned, not on
            // command.Med.
            med.EncounterNoteId = encounter.EncounterNoteId;
            med.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

            Dictionary<string, object> parms = new Dictionary<string, object>
            {
                { "Medication", med }
            };

            var r = await this.dialogSvc.ShowDlg<EncounterOutsideMedCompDlg, EncounterModel>(
                "Outside Medication Editor",
                parms,
                ModalDlgSizes.Small
                );

            // The dialog's encounter is wrapped as success even when it is null.
            return EncounterCommandResult.MakeSuccess(r);

        }
    }
}
