/*
 * Deletes a diagnosis from an encounter after the user confirms it. The confirmation names the
 * diagnosis by its description. The delete then runs inside processingSvc.ShowAndInvoke with a
 * DeleteDiagModel. That model pairs the diagnosis id with the encounter note's id and RowVersion.
 * Whatever the repository returns on success becomes the command result.
 */
#nullable enable
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteDiagProcessor : ProcessorBase
    {
        private readonly IDialogSvc dlgSvc;
        private readonly IMessageSvc messageSvc;
        private readonly IDiagnosisRepo diagnosisRepo;

        public DeleteDiagProcessor(
            IDialogSvc dlgSvc,
            IMessageSvc messageSvc,
            IDiagnosisRepo diagnosisRepo,
            IProcessingSvc  processingSvc) : base(processingSvc)
        {
            this.dlgSvc = dlgSvc;
            this.messageSvc = messageSvc;
            this.diagnosisRepo = diagnosisRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteDiagCommand command)
        {
            var confRes = await dlgSvc.DeleteObjectConfirmation("Diagnosis", command.Diagnosis.Description);
            // Only Cancel aborts. Any other dialog result goes on to the delete.
            if (confRes == DialogResult.Cancel)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // The note's id and RowVersion are taken from the encounter as the caller
                    // passed it in.
                    var model = new DeleteDiagModel
                    {
                        DiagnosisId = command.Diagnosis.DiagnosisId,
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                    };
                    var delRes = await diagnosisRepo.DeleteDiagnosis(model);
                    if (!delRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    // The success message is shown only after the repository reports success, and
                    // just before the result is wrapped.
                    messageSvc.ShowSuccess("Diagnosis deleted.", "Success");
                    return EncounterCommandResult.MakeSuccess(delRes.Result);
                });
        }
    }
}
