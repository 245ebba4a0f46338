/*
 * Discontinues a medication from within an encounter. A modal editor collects the discontinuation
 * details first. The DiscontinueReasonEditorDlg is opened with the medication id as a parameter
 * and returns a filled MedDiscontinueModel. Inside processingSvc.ShowAndInvoke, that model is
 * stamped with the encounter note's id and RowVersion and with UpdateEncounterNote set to true,
 * then sent to IMedicationRepo.Discontinue. A dismissed dialog or a failed call returns a failure
 * result.
 */
#nullable enable
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using System.Collections.Generic;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DiscontinueMedProcessor : ProcessorBase
    {
        private readonly IMessageSvc messageSvc;
        private readonly IMedicationRepo medRepo;
        private readonly IDialogSvc dlgSvc;

        public DiscontinueMedProcessor(
            IDialogSvc dlgSvc,
            IMessageSvc messageSvc,
            IProcessingSvc processingSvc,
            IMedicationRepo medRepo) : base(processingSvc)
        {
            this.dlgSvc = dlgSvc;
            this.messageSvc = messageSvc;
            this.medRepo = medRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DiscontinueMedCommand command)
        {
            // Show edit dlg
            var parms = new Dictionary<string, object>
            {
                { "MedicationId", command.MedicationId }
            };
            // The dialog reads its parameter under the key "MedicationId". A null return means the
            // user closed the editor without saving, so nothing is sent.
            var medDiscontinueModel = await dlgSvc.ShowDlg<DiscontinueReasonEditorDlg, MedDiscontinueModel>("Reason for Discontinuation", parms, ModalDlgSizes.Large);
            if (medDiscontinueModel == null)
            {
                return EncounterCommandResult.MakeFailure();
            }

            var ret = await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // Call discontinue med
                    medDiscontinueModel.EncounterNoteId = encounter.EncounterNoteId;
                    // These fields are set inside the delegate, just before the call, so any
                    // values the dialog left in them are replaced by the encounter's current note
                    // id and RowVersion.
                    medDiscontinueModel.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
                    medDiscontinueModel.UpdateEncounterNote = true;
                    var medDiscRes = await medRepo.Discontinue(medDiscontinueModel);
                    if (!medDiscRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    // The message is shown only after a successful discontinue, and the
                    // repository's Result becomes the command result.
                    messageSvc.ShowSuccess("Medication discontinued.", "Success");
                    return EncounterCommandResult.MakeSuccess(medDiscRes.Result);
                });
            return ret;
        }
    }
}
