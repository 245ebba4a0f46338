/*
 * Links an existing patient injury to an encounter. After the injury-view preference check, it
 * opens the injury finder dialog for the encounter's patient. When the user picks an injury, it
 * builds an association model from that injury id and the encounter and sends it to the injury
 * repo. A non-null encounter from the repo is returned as success. Cancelling, choosing no injury,
 * denied access or a null repo result all yield failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Injury;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient.Sport;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AssociateInjuryProcessor : ProcessorBase
    {
        protected readonly IDialogSvc dialogSvc;
        protected readonly IPatientInjuryRepo injRepo;
        protected readonly PrefUIHelperSvc prefUIHelperSvc;

        public AssociateInjuryProcessor(IProcessingSvc processingSvc, IDialogSvc dialogSvc, IPatientInjuryRepo injRepo, PrefUIHelperSvc prefUIHelperSvc) 
            : base(processingSvc)
        {
            this.dialogSvc = dialogSvc;
            this.injRepo = injRepo;
            this.prefUIHelperSvc = prefUIHelperSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AssociateInjuryCommand command)
        {
            // The access check uses the injury view preference; without it no dialog opens and the
            // result is failure.
            if (await prefUIHelperSvc.CheckPrefAccess(PrefName.SportInjuryView, "view Injuries"))
            {
                var parms = new Dictionary<string, object>();

                // PatientId is passed as is, so the finder receives whatever value the encounter
                // holds, including null.
                parms.Add(nameof(InjuryFinderDlg.PatientId), encounter.PatientId);

                PatientInjuryFinderViewModel pinjFinder = await this.dialogSvc.ShowDlg<InjuryFinderDlg, PatientInjuryFinderViewModel>(
                    $"Patient Injuries", 
                    parms, 
                    ModalDlgSizes.XL);

                //If the user chose OK on the dlg then try to associate the injury
                if (pinjFinder != null)
                {
                    // A confirmed dialog that carries no injury id is handled the same as a
                    // cancel.
                    if (pinjFinder.PatientInjuryId != null)
                    {
                        AssociateInjuryModel model = new AssociateInjuryModel(pinjFinder.PatientInjuryId.Value, encounter);

                        // The association call is made directly rather than through the processing
                        // service wrapper, and only its Result is checked.
                        var res = await injRepo.AssociateInjury(model);
                        if (res.Result is not null)
                        {
                            return EncounterCommandResult.MakeSuccess(res.Result);
                        }
                    }
                }
            }
            return EncounterCommandResult.MakeFailure();
        }
    }
}
