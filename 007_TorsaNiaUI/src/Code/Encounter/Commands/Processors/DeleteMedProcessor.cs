/*
 * Deletes a medication from an encounter. Process loads the medication to get its description,
 * asks the user to confirm, and then runs the delete inside processingSvc.ShowAndInvoke. The
 * DeleteMedModel sent to the repository carries the medication id and the encounter note's id and
 * RowVersion. After a successful delete, the loaded medication is also removed from the
 * encounter's own Medications list before the repository result is returned.
 */
#nullable enable
using System;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteMedProcessor : ProcessorBase
    {
        private readonly IDialogSvc dlgSvc;
        private readonly IMessageSvc messageSvc;
        private readonly IMedicationRepo medRepo;

        public DeleteMedProcessor(
            IDialogSvc dlgSvc,
            IMessageSvc messageSvc,
            IMedicationRepo medRepo,
            IProcessingSvc  processingSvc) : base(processingSvc)
        {
            this.dlgSvc = dlgSvc;
            this.messageSvc = messageSvc;
            this.medRepo = medRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteMedCommand command)
        {
            // Load med
            var medRes = await medRepo.Get(command.MedicationId);
            // Only a null Result is checked. A missing medication ends the command before any
            // dialog is shown.
            var med = medRes.Result;
            if (med == null)
            {
                return EncounterCommandResult.MakeFailure();
            }

            // Confirm delete
            var confRes = await dlgSvc.DeleteObjectConfirmation("Medication", med.Description);
            // Only Cancel aborts. Any other dialog result continues to the delete.
            if (confRes == DialogResult.Cancel)
            {
                return EncounterCommandResult.MakeFailure();
            }

            return await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // Delete medication
                    var model = new DeleteMedModel
                    {
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                        MedicationId = command.MedicationId,
                    };
                    var delRes = await medRepo.Delete(model);
                    if (!delRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    messageSvc.ShowSuccess("Medication deleted.", "Success");
                    // The in-memory Medications list is changed only after the repository reports
                    // success, so a failed delete leaves the list as it was.
                    encounter.Medications.Remove(med);
                    return EncounterCommandResult.MakeSuccess(delRes.Result);
                });
        }
    }
}
