/*
 * Opens the chart note editor for one part of the note's HTML. The part is refused if it contains
 * an image, then split into editable parts by the chart note helper. It is refused again with a
 * warning if those parts are locked. Only then does the medium editor dialog open, titled with the
 * parts' title, and the dialog's own result decides success or failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter.Charting;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Encounter.Charting;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditNoteProcessor
    {
        private readonly IDialogSvc dlgSvc;
        private readonly ChartNoteHelper chartNoteHelper;
        private readonly IMessageSvc messageSvc;

        public EditNoteProcessor(IDialogSvc dlgSvc, ChartNoteHelper chartNoteHelper, IMessageSvc messageSvc)
        {
            this.dlgSvc = dlgSvc;
            this.chartNoteHelper = chartNoteHelper;
            this.messageSvc = messageSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditNoteCommand command)            
        {
            // CheckForImage shows its own notice, so this branch only returns the failure.
            if (!this.CheckForImage(command.PartHtml))
            {
                return EncounterCommandResult.MakeFailure(null);
            }

            var parts = this.chartNoteHelper.GetNotePartsForEditing(command.PartHtml, command.AssociateTag);
            if (parts.Locked)
            {
                this.messageSvc.ShowWarning("Access Denied.  Note is locked.", "Warning");
                return EncounterCommandResult.MakeFailure(null);
            }

            Dictionary<string, object> pars = new Dictionary<string, object>
                {
                    { "Encounter",  encounter },
                    { "NoteParts", parts },
                };

            var chartNote = await this.dlgSvc.ShowDlg<ChartNoteEditorDlg, ChartNoteEditorDlg.ChartNoteEditorDlgResult>(
                               parts.Title,
                               pars,
                               ModalDlgSizes.Medium
                               );

            // Success needs a result with Success true. A null result fails with a null encounter,
            // while an unsuccessful one still passes back whatever encounter it holds.
            return chartNote?.Success == true ? EncounterCommandResult.MakeSuccess(chartNote.Encounter) : EncounterCommandResult.MakeFailure(chartNote?.Encounter);
        }

        /// <summary>
        /// Returns true when the HTML has no image, so editing may go on. Otherwise it shows an OK
        /// dialog and returns false.
        /// </summary>
        public bool CheckForImage(string html)
        {
            if (!this.chartNoteHelper.ContainsImage(html))
            {
                return true;
            }

            this.dlgSvc.ShowOkDlg("Editing notes that contain images is not supported yet.", "Confirm", false, ModalDlgSizes.Small);    
            return false;
        }
    }
}
