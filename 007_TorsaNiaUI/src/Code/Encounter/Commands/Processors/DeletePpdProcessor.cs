/*
 * Removes a PPD entry from an encounter after several gates, checked in order. First the user
 * needs access to the PatientImmunizationDelete preference. Then they must answer Yes to a
 * confirmation. Next, the PPD must be in encounter.PPDs. Finally, the repository must answer
 * whether the PPD belongs to other encounters. Unlike the ProcessorBase-derived processors, this
 * one calls the repository directly rather than through a processing service. The result mirrors
 * the repository's Success flag.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeletePpdProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly IPpdRepo ppdRepo;
        protected readonly ICachedPrefRepo prefRepo;
        protected readonly PrefUIHelperSvc prefUIHelperSvc;

        public DeletePpdProcessor(
            IDialogSvc dialogSvc,
            IPpdRepo ppdRepo,
            ICachedPrefRepo prefRepo,
            PrefUIHelperSvc prefUIHelperSvc)
        {
            this.dialogSvc = dialogSvc;
            this.ppdRepo = ppdRepo;
            this.prefRepo = prefRepo;
            this.prefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeletePpdCommand command)
        {
            // Check priv
            if (!await prefUIHelperSvc.CheckPrefAccess(PrefName.PatientImmunizationDelete, actionText: "delete PPDs"))
            {
                // CheckPrefAccess is given the action text "delete PPDs". A false result stops the
                // command before the confirmation appears.
                return EncounterCommandResult.MakeFailure();
            }

            // Confirm
            var conf = await dialogSvc.ShowConfirmation("Are you sure you want to delete this PPD?", false, ConfirmLabels.YesNo, "Confirm");
            // Anything other than Ok aborts.
            if (conf != DialogResult.Ok)
            {
                return EncounterCommandResult.MakeFailure();
            }

            // Find ppd
            var ppd = encounter.PPDs.FirstOrDefault(p => p.ImmTbInfoId == command.ImmTbInfoId);
            // The PPD is matched by ImmTbInfoId in the encounter's own list. If it is absent,
            // nothing is sent to the repository.
            if (ppd == null)
            {
                return EncounterCommandResult.MakeFailure();
            }

            // Also add warning msg
            var assocRes = await ppdRepo.AssociatedWithOtherEncounters(ppd.ImmTbInfoId!.Value, encounter.EncounterId!.Value);
            // A failed call and a null Result both abort, because the nullable bool must have a
            // value to choose between the two paths.
            if (!assocRes.Success || assocRes.Result == null)
            {
                return EncounterCommandResult.MakeFailure();
            }
            var isAssoc = assocRes.Result.Value;
            // When the PPD is shared, the user only gets an informational OK dialog. They cannot
            // cancel here, and the removal goes ahead.
            if (isAssoc)
            {
                await dialogSvc.ShowOkDlg("PPD is associated with more than one Encounter.  It will be removed from this Encounter, but not deleted.", "Confirm", false, ModalDlgSizes.Small);
            }

            // Call repo method
            var deleteModel = new DeletePpdModel
            {
                ImmTbInfoId = command.ImmTbInfoId,
                RowVersion = ppd.RowVersion,
                EncounterNoteId = encounter.EncounterNoteId,
                EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
            };
            // The RowVersion comes from the PPD found in encounter.PPDs. The note's id and
            // RowVersion come from the encounter passed in.
            var deleteRes = await ppdRepo.DeletePpdFromEncounter(deleteModel);
            // On success, Result is asserted non-null before it is wrapped.
            return deleteRes.Success ? EncounterCommandResult.MakeSuccess(deleteRes.Result!) : EncounterCommandResult.MakeFailure();
        }
    }
}
