/*
 * Deactivates a patient's outside medication from within an encounter, following the same steps as
 * the allergy path. Process loads the medication record, then asks for a reason of at most 100
 * characters, prefilled with the record's InactiveReason. It then sends an
 * OutsideMedDeactivateModel through processingSvc.ShowAndInvoke. That model carries the record's
 * RowVersion and the encounter note's id and RowVersion, with UpdateEncounterNote set to true.
 * Each early exit returns a failure result, and nothing is changed until the user supplies a
 * reason.
 */
#nullable enable

using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeactivateOutsideMedProcessor : ProcessorBase
    {
        private readonly IMessageSvc messageSvc;
        private readonly IPatientOutsideMedRepo outsideMedRepo;
        private readonly IDialogSvc dlgSvc;

        public DeactivateOutsideMedProcessor(IDialogSvc dlgSvc, IMessageSvc messageSvc, IPatientOutsideMedRepo outsideMedRepo, IProcessingSvc  processingSvc) : base(processingSvc)
        {
            this.dlgSvc = dlgSvc;
            this.messageSvc = messageSvc;
            this.outsideMedRepo = outsideMedRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeactivateOutsideMedCommand command)
        {
            var getRes = await outsideMedRepo.Get(command.OutsideMedicationId);
            var res = getRes;
            // If the record cannot be loaded, there is neither a RowVersion nor a prior reason, so
            // the command ends here.
            if (!res.Success)
            {
                return EncounterCommandResult.MakeFailure();
            }
            string? reason = await dlgSvc.ShowReasonDlg("Deactivate Reason", maxLength: 100, text: res.Result!.InactiveReason);
            // Both a dismissed dialog (null) and an empty reason stop the command before the
            // repository is called.
            if (string.IsNullOrEmpty(reason))
            {
                return EncounterCommandResult.MakeFailure();
            }
            var ret = await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // The RowVersion comes from the record read before the user typed the reason.
                    // The command's OutsideMedicationId becomes PatientOutsideMedicationId.
                    var model = new OutsideMedDeactivateModel
                    {
                        PatientOutsideMedicationId = command.OutsideMedicationId,
                        RowVersion = res.Result!.RowVersion,
                        DeactivateReason = reason,
                        UpdateEncounterNote = true,
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                    };

                    // Deactivate outside med
                    var deactRes = await outsideMedRepo.DeactivateFromEncounter(model);
                    if (!deactRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    // The message is shown only on repository success, and the repository's Result
                    // becomes the command result.
                    messageSvc.ShowSuccess("Outside Medication deactivated.", "Success");
                    return EncounterCommandResult.MakeSuccess(deactRes.Result);
                });
            return ret;
        }
    }
}
