/*
 * Opens the large vitals editor for one vital on the encounter. Loading runs under the processing
 * service and fills a parameter dictionary with the encounter and the JsonHelper.Clone result of
 * the loaded vital. It also adds the patient when the encounter has a patient id. The dialog opens
 * only when that dictionary ends up holding a vital.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Vitals;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditVitalProcessor : ProcessorBase
    {
        private readonly IDialogSvc dialogSvc;
        private readonly IVitalRepo vitalRepo;
        private readonly IPatientRepo patientRepo;

        public EditVitalProcessor(IDialogSvc dialogSvc, IVitalRepo vitalRepo, IPatientRepo patientRepo, IProcessingSvc processingSvc) : base(processingSvc)
        {
            this.dialogSvc = dialogSvc;
            this.vitalRepo = vitalRepo;
            this.patientRepo = patientRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditVitalCommand command)
        {
            var parms = new Dictionary<string, object>();

            await processingSvc.ShowAndInvoke(async () =>
            {
                // A missing vital stops here and the command reports failure.
                var result = await this.vitalRepo.Get(command.VitalId);
                var model = result?.Result;
                if (model == null)
                {
                    return;
                }
                // The requested id is written onto the loaded model before it is cloned.
                model.VitalId = command.VitalId;
                parms.Add("Encounter", encounter);
                // Without a patient id no "Patient" entry is added, so the dialog gets none.
                if (encounter.PatientId.HasValue)
                {
                    var p = await this.patientRepo.Get(encounter.PatientId.Value);
                    parms.Add("Patient", p.Result);
                }
                parms.Add("Vital", JsonHelper.Clone(model));
            });

            // The lambda returns nothing, so the presence of "Vital" is the only signal that
            // loading got through.
            if (!parms.ContainsKey("Vital"))
            {
                return EncounterCommandResult.MakeFailure(null);
            }

            var enc = await this.dialogSvc.ShowDlg<VitalEditorDlg, EncounterModel>("Patient Vitals Editor", parms, ModalDlgSizes.Large);
            // A null dialog result becomes a failure.
            if (enc != null)
            {
                return EncounterCommandResult.MakeSuccess(enc);
            }
            return EncounterCommandResult.MakeFailure(null);
        }
    }
}
