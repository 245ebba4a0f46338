/*
 * Lets the user edit an encounter in the encounter editor dialog, which is opened in editing mode.
 * When the dialog reports a successful save, an "Encounter Updated" message is shown and the
 * dialog's encounter is returned as success.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class ChangeProviderProcessor
    {
        private readonly IMessageSvc messageSvc;
        private readonly Dialogs.IDialogSvc dlgSvc;

        public ChangeProviderProcessor(IMessageSvc messageSvc, Dialogs.IDialogSvc dlgSvc)
        {
            this.messageSvc = messageSvc;
            this.dlgSvc = dlgSvc;
        }
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, ChangeProviderCommand command)
        {
            // The dialog returns a repo result rather than a bare encounter, so the save outcome
            // comes back from the dialog itself.
            var dlgResp = await dlgSvc.ShowDlg<EncounterEditorDlg, RepoServiceResult<EncounterModel?>>(
                $"Encounter Editor",
                new Dictionary<string, object>() { { nameof(EncounterEditorDlg.Encounter), encounter }, { nameof(EncounterEditorDlg.IsEditing), true } },
                Dialogs.ModalDlgSizes.Small);

            // A null reply from a cancelled dialog and a reply with Success false both return
            // failure without showing any message.
            if (dlgResp?.Success != true)
            {
                return EncounterCommandResult.MakeFailure();
            }

            //Show message to user about encounter changing
            messageSvc.ShowSuccess("Encounter Updated", "Success");

            // The encounter inside the dialog's repo result becomes the command's new encounter.
            return EncounterCommandResult.MakeSuccess(dlgResp.Result);
        }
    }
}
