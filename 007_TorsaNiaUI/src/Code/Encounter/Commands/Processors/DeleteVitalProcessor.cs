/*
 * Deletes a vital-signs entry from an encounter. Process first checks access to the VitalDelete
 * preference, then asks the user to confirm. It then sends a DeleteVitalModel inside
 * processingSvc.ShowAndInvoke. That model holds the vital id and the encounter note's id and
 * RowVersion. Unlike the other processors, the final result is built by
 * EncounterCommandResult.FromRepoResult from whatever the repository returned.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Vitals;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteVitalProcessor : ProcessorBase
    {
        private readonly IDialogSvc dialogSvc;
        private readonly IMessageSvc messageSvc;
        private readonly IVitalRepo vitalRepo;
        protected readonly PrefUIHelperSvc prefUIHelperSvc;

        public DeleteVitalProcessor(
            IDialogSvc dialogSvc,
            IMessageSvc messageSvc,
            IVitalRepo vitalRepo,
            PrefUIHelperSvc prefUIHelperSvc,
            IProcessingSvc processingSvc) : base(processingSvc)
        {
            this.dialogSvc = dialogSvc;
            this.messageSvc = messageSvc;
            this.vitalRepo = vitalRepo;
            this.prefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteVitalCommand command)
        {
            // Check priv
            var privCheck = await prefUIHelperSvc.CheckPrefAccess(PrefName.VitalDelete, "delete Vitals");
            // CheckPrefAccess receives the action text "delete Vitals". A false result ends the
            // command before the confirmation dialog.
            if (!privCheck)
            {
                return EncounterCommandResult.MakeFailure();
            }

            // Confirm delete
            var conf = await dialogSvc.DeleteObjectConfirmation("Patient Vitals");
            // On Cancel, this path returns null instead of an EncounterCommandResult.
            if (conf == DialogResult.Cancel)
            {
                return null!;
            }
            return await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    var modelDel = new DeleteVitalModel
                    {
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                        VitalId = command.VitalId,
                        EncounterNoteId = encounter.EncounterNoteId
                    };
                    var res = await vitalRepo.DeleteVital(modelDel);
                    // The null-conditional covers a null repository result. The success message
                    // appears only when Success is true.
                    if (res?.Success == true)
                    {
                        messageSvc.ShowSuccess("Patient Vitals Deleted.", "Success");
                    }
                    // Success or failure, the repository result is passed straight to
                    // FromRepoResult to build the returned value.
                    return EncounterCommandResult.FromRepoResult(res);
                });
        }
    }
}
