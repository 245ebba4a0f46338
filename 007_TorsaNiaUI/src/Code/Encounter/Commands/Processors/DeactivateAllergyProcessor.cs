/*
 * Deactivates a patient allergy from within an encounter and returns what the repository hands
 * back. Process first loads the allergy, then asks the user for a reason, prefilled with the
 * allergy's stored InactiveReason. It then builds a PatientAllergyDeactivateModel carrying the
 * allergy's RowVersion and the encounter note's id and RowVersion, and sends it through
 * processingSvc.ShowAndInvoke. A failed load, an empty or dismissed reason, or a failed
 * deactivation each ends in a failure result.
 */
#nullable enable
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeactivateAllergyProcessor : ProcessorBase
    {
        private readonly IMessageSvc messageSvc;
        private readonly IPatientAllergyRepo allergyRepo;
        private readonly IDialogSvc dlgSvc;

        public DeactivateAllergyProcessor(IDialogSvc dlgSvc, IMessageSvc messageSvc, IPatientAllergyRepo allergyRepo, IProcessingSvc  processingSvc) : base(processingSvc)
        {
            this.dlgSvc = dlgSvc;
            this.messageSvc = messageSvc;
            this.allergyRepo = allergyRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeactivateAllergyCommand command)
        {
            var getRes = await allergyRepo.Get(command.PatientAllergyId);
            var res = getRes;
            // Without the loaded allergy there is no RowVersion or prior reason to work with, so
            // the command stops before any dialog opens.
            if (!res.Success)
            {
                return EncounterCommandResult.MakeFailure();
            }
            string? reason = await dlgSvc.ShowReasonDlg("Deactivate Reason", maxLength: 100, text: res.Result!.InactiveReason);
            // A null reason (dialog dismissed) and an empty string are treated alike, so no
            // deactivation is ever sent without a reason.
            if (string.IsNullOrEmpty(reason))
            {
                return EncounterCommandResult.MakeFailure();
            }
            var ret = await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // The allergy's RowVersion comes from the load at the start, read before the
                    // dialog. The note's id and RowVersion come from the encounter passed in.
                    // UpdateEncounterNote is always set to true here.
                    var model = new PatientAllergyDeactivateModel
                    {
                        PatientAllergyId = command.PatientAllergyId,
                        RowVersion = res.Result!.RowVersion,
                        DeactivateReason = reason,
                        UpdateEncounterNote = true,
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                    };

                    // Deactivate allergy
                    var deactRes = await allergyRepo.DeactivateFromEncounter(model);
                    if (!deactRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    // The success message appears only after the repository reports success. Its
                    // Result is passed on unchanged.
                    messageSvc.ShowSuccess("Allergy deactivated.", "Success");
                    return EncounterCommandResult.MakeSuccess(deactRes.Result);
                });
            return ret;
        }
    }
}
