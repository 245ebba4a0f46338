/*
 * Prepares and opens the vitals editor dialog for an encounter after a vital-add access check.
 * Inside the processing service wrapper it gathers the dialog parameters: the encounter in every
 * case and, when the encounter has a patient, that patient and a new vital record from the repos.
 * The encounter the dialog returns becomes the success result. Denied access or a null dialog
 * return yields failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Vitals;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddVitalProcessor : ProcessorBase
    {
        private readonly IDialogSvc dialogSvc;
        private readonly IVitalRepo vitalRepo;
        private readonly IPatientRepo patientRepo;
        protected readonly PrefUIHelperSvc prefUIHelperSvc;

        public AddVitalProcessor(IDialogSvc dialogSvc, IVitalRepo vitalRepo, IPatientRepo patientRepo, PrefUIHelperSvc prefUIHelperSvc, IProcessingSvc processingSvc)
            : base(processingSvc)
        {
            this.dialogSvc = dialogSvc;
            this.vitalRepo = vitalRepo;
            this.patientRepo = patientRepo;
            this.prefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddVitalCommand command)
        {
            if (await prefUIHelperSvc.CheckPrefAccess(PrefName.VitalAdd, "add Vitals"))
            {
                // The dictionary is filled inside the wrapper lambda and used after it, so the
                // dialog opens only once these awaited lookups have completed.
                var parms = new Dictionary<string, object>();

                await processingSvc.ShowAndInvoke(async () =>
                {
                    parms.Add(nameof(VitalEditorDlg.Encounter), encounter);

                    // With no PatientId the dialog receives only the Encounter parameter, without
                    // Patient or Vital.
                    if (encounter.PatientId != null)
                    {
                        //There might not be a patient yet
                        parms.Add(nameof(VitalEditorDlg.Patient), (await patientRepo.Get(encounter.PatientId.Value)).Result);

                        parms.Add(nameof(VitalEditorDlg.Vital), (await vitalRepo.New(encounter.PatientId.Value)).Result);
                    }
                });
                
                // Large dialog size; a null return means the user left without saving and leads to
                // failure.
                var c = await dialogSvc.ShowDlg<VitalEditorDlg, EncounterModel?>(
                    $"Patient Vitals Editor",
                    parms,
                    ModalDlgSizes.Large);
                if (c != null)
                {
                    return EncounterCommandResult.MakeSuccess(c);
                }
            }
            return EncounterCommandResult.MakeFailure();
        }
    }
}
