/*
 * Deletes a patient health resource linked to an encounter after the user confirms it by the
 * resource's name. The delete runs inside processingSvc.ShowAndInvoke using a
 * DeletePatientHealthModel. That model holds the EncounterPatientHealthId of the link plus the
 * encounter note's id and RowVersion. A cancelled confirmation or a failed delete returns a
 * failure result. On success, a message is shown and the repository's Result is passed back.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteHealthResourceProcessor : ProcessorBase
    {
        private readonly IDialogSvc dlgSvc;
        private readonly IMessageSvc messageSvc;
        private readonly IPatientHealthRepo patHealthRepo;

        public DeleteHealthResourceProcessor(
            IDialogSvc dlgSvc,
            IMessageSvc messageSvc,
            IPatientHealthRepo patHealthRepo,
            IProcessingSvc  processingSvc) : base(processingSvc)
        {
            this.dlgSvc = dlgSvc;
            this.messageSvc = messageSvc;
            this.patHealthRepo = patHealthRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteHealthResourceCommand command)
        {
            var confRes = await dlgSvc.DeleteObjectConfirmation("Patient Health Resource", command.HealthResource.Name);
            // Only Cancel stops the command. Every other dialog result proceeds to the delete.
            if (confRes == DialogResult.Cancel)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // The id used is EncounterPatientHealthId, which identifies the resource's
                    // entry on this encounter.
                    var model = new DeletePatientHealthModel
                    {
                        EncounterPatientHealthId = command.HealthResource.EncounterPatientHealthId,
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                    };
                    var delRes = await patHealthRepo.DeletePatientHealth(model);
                    if (!delRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    // The message follows a successful delete only. Failures return without any
                    // message from this method.
                    messageSvc.ShowSuccess("Health Resource deleted.", "Success");
                    return EncounterCommandResult.MakeSuccess(delRes.Result);
                });
        }
    }
}
