/*
 * Handles an add-outside-medication command after a preference access check, choosing between two
 * paths by the command's flags. The no-known path builds a no-known outside medication record for
 * the encounter's patient and note and saves it inside the processing service wrapper. The custom
 * path opens the outside medication editor dialog with a prepared model. A non-null encounter from
 * either path becomes the success result without any message, and every other outcome returns
 * failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Pages.Patient.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddOutsideMedProcessor
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly PrefUIHelperSvc prefUIHelperSvc;
        protected readonly IPatientOutsideMedRepo outsideMedRepo;
        protected readonly IProcessingSvc procSvc;

        public AddOutsideMedProcessor(IDialogSvc dialogSvc, PrefUIHelperSvc prefUIHelperSvc, IPatientOutsideMedRepo outsideMedRepo, IProcessingSvc procSvc)
        {
            this.dialogSvc = dialogSvc;
            this.prefUIHelperSvc = prefUIHelperSvc;
            this.outsideMedRepo = outsideMedRepo;
            this.procSvc = procSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddOutsideMedCommand command)
        {
            // Without access neither path runs and the method returns failure.
            if (await prefUIHelperSvc.CheckPrefAccess(PrefName.PatientOutsideMedicationAdd, "add an Outside Medication"))
            {
                if (command.IsNoKnown)
                {
                    EncounterModel? c = await procSvc.ShowAndInvoke(async () =>
                    {
                        var noKnownModel = new PatientOutsideMedicationModel();
                        // Uses PatientId.Value, so an encounter without a patient throws here.
                        noKnownModel.InitNoKnown(encounter.PatientId.Value);
                        noKnownModel.EncounterNoteId = encounter.EncounterNoteId;
                        noKnownModel.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;


                        var res = await outsideMedRepo.SaveToEncounter(noKnownModel);
                        // Only the payload is returned, so the null check below treats any missing
                        // encounter as a failed save.
                        return res.Result;
                    });

                    if (c != null)
                    {
                        return EncounterCommandResult.MakeSuccess(c);
                    }
                }
                // Reached also after a no-known save that returned null; if both flags are set,
                // the editor opens only in that case.
                if (command.IsCustom)
                {
                    var customModel = new PatientOutsideMedicationModel();
                    customModel.InitCustom(encounter.PatientId.Value);
                    customModel.EncounterNoteId = encounter.EncounterNoteId;
                    customModel.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;

                    var parms = new Dictionary<string, object>();
                    parms.Add(nameof(EncounterOutsideMedCompDlg.Medication), customModel);

                    // The dialog returns the updated encounter, or null, which is taken to mean
                    // nothing was saved.
                    var c = await this.dialogSvc.ShowDlg<EncounterOutsideMedCompDlg, EncounterModel?>("Outside Medication Editor", parms, ModalDlgSizes.Small);
                    if (c != null)
                    {
                        return EncounterCommandResult.MakeSuccess(c);
                    }
                }
            }
            return EncounterCommandResult.MakeFailure();
        }
    }
}
