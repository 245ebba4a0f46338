/*
 * Opens the DSM-V editor dialog for a diagnosis already on the encounter. The code lookup and
 * parameter building run under the processing service. The dialog opens afterwards, titled with
 * the diagnosis code, and a non-null returned encounter is reported as success with a toast.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.DSMV;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EditDiagProcessor : ProcessorBase
    {
        private readonly IDialogSvc dialogSvc;

        private readonly IMessageSvc messageSvc;

        private readonly IDiagnosticCodeRepo diagnosticCodeRepo;

        public EditDiagProcessor(IDialogSvc dialogSvc, IMessageSvc messageSvc, IDiagnosticCodeRepo diagnosticCodeRepo, IProcessingSvc processingSvc) : base(processingSvc)
        {
            this.dialogSvc = dialogSvc;
            this.messageSvc = messageSvc;
            this.diagnosticCodeRepo = diagnosticCodeRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, EditDiagCommand command)
        {
            var pars = new Dictionary<string, object>();
            // The returned value is ignored. When the lookup yields nothing, the "Code" parameter
            // is null and the dialog still opens.
            await processingSvc.ShowAndInvoke(async () => {
                // DiagnosticCodeId is read with .Value, so the diagnosis must carry a code id.
                var td = await diagnosticCodeRepo.Get(command.Diagnosis.DiagnosticCodeId.Value);
                pars.Add("Code", td?.Result);
                pars.Add("Diagnosis", command.Diagnosis);
                // Descriptions over 100 characters are cut to their first 99 plus "...". A
                // 150-character description becomes 102 characters, while one of exactly 100 is
                // kept whole.
                var code = command.Diagnosis.Description.Length > 100 ? command.Diagnosis.Description.Substring(0, 99) + "..." : command.Diagnosis.Description;
                pars.Add("Description", code);
                pars.Add("Encounter", encounter);

                
            });
            var result = await this.dialogSvc.ShowDlg<DSMVEditorDlg, EncounterModel>(command.Diagnosis.Code, pars, ModalDlgSizes.Large);
            if (result == null)
            {
                return EncounterCommandResult.MakeFailure(null);
            }

            messageSvc.ShowSuccess($"Diagnosis updated.", "Success");
            return EncounterCommandResult.MakeSuccess(result);

        }
    }
}
