/*
 * Handles an add-allergy command for an encounter once a preference access check passes. When the
 * command is flagged no-known, it builds a no-known allergy record for the encounter's patient and
 * note and saves it inside the processing service wrapper. When it is flagged custom, it opens the
 * allergy editor dialog with a prepared model and takes the encounter the dialog returns. A
 * non-null encounter from either path shows a success message and becomes a success result, and
 * every other outcome falls through to failure.
 */
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient.Encounter;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddAllergyProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly PrefUIHelperSvc prefUIHelperSvc;
        protected readonly IPatientAllergyRepo allergyRepo;
        protected readonly IProcessingSvc procSvc;
        protected readonly IMessageSvc msgSvc;

        public AddAllergyProcessor(IDialogSvc dialogSvc, PrefUIHelperSvc prefUIHelperSvc, IPatientAllergyRepo allergyRepo, IProcessingSvc procSvc, IMessageSvc msgSvc)
        {
            this.dialogSvc = dialogSvc;
            this.prefUIHelperSvc = prefUIHelperSvc;
            this.allergyRepo = allergyRepo;
            this.procSvc = procSvc;
            this.msgSvc = msgSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddAllergyCommand command)
        {
            // A denied access check skips both paths and ends in the failure result at the bottom.
            if (await prefUIHelperSvc.CheckPrefAccess(PrefName.PatientAllergyAdd, "add an Allergy"))
            {
                if (command.IsNoKnown)
                {
                    EncounterModel? c = await procSvc.ShowAndInvoke(async () =>
                    {
                        var noKnownModel = new PatientAllergyModel();
                        // PatientId is read with .Value, so this path requires the encounter to
                        // have a patient; an empty id throws here.
                        noKnownModel.InitNoKnown(encounter.PatientId.Value);
                        noKnownModel.EncounterId = encounter.EncounterId;
                        noKnownModel.EncounterNoteId = encounter.EncounterNoteId;
                        noKnownModel.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

                        var res = await allergyRepo.SaveToEncounter(noKnownModel);

                        // Only the repo result's payload is returned, so a null encounter is what
                        // marks a failed save to the check below.
                        return res.Result; 
                    });

                    if (c != null)
                    {
                        msgSvc.ShowSuccess("No Known Allergies saved.", "Success");
                        return EncounterCommandResult.MakeSuccess(c);
                    }
                }
                // This is also reached when the no-known save produced null, so with both flags
                // set the custom dialog opens only after a failed no-known save.
                if (command.IsCustom)
                {
                    var customModel = new PatientAllergyModel();
                    customModel.InitCustom(encounter.PatientId.Value);
                    customModel.EncounterNoteId = encounter.EncounterNoteId;
                    customModel.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

                    var parms = new Dictionary<string, object>();
                    // The key comes from nameof on the dialog property, so the dialog receives the
                    // model as its Allergy parameter.
                    parms.Add(nameof(EncounterAllergyCompDlg.Allergy), customModel);

                    // A null return from the dialog is treated as nothing saved and leads to
                    // failure.
                    var c = await this.dialogSvc.ShowDlg<EncounterAllergyCompDlg, EncounterModel?>("Allergy and Intolerance Editor", parms, ModalDlgSizes.Small);
                    if (c != null)
                    {
                        msgSvc.ShowSuccess("Allergy saved.", "Success");
                        return EncounterCommandResult.MakeSuccess(c);
                    }
                }
            }

            return EncounterCommandResult.MakeFailure();
        }
    }


}
