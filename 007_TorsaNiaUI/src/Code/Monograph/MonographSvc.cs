/*
 * Fetches a monograph through the repository and, when the response reports success, opens it in a
 * large modal dialog titled "Drug Information"; an unsuccessful response returns without showing
 * anything. The dialog gets the result, the request's Medid and the patient id, each keyed by one
 * of its own property names.
 */
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Data.Medication.Monograph;
using TorsaNia.UI.Pages.Patient.Medication.Monograph;

namespace TorsaNia.UI.Code.Monograph
{
    public class MonographSvc : IMonographSvc
    {
        private readonly IDialogSvc dlgSvc;
        private readonly IMonographRepo monographRepo;

        public MonographSvc(
            IDialogSvc dlgSvc,
            IMonographRepo monographRepo)
        {
            this.dlgSvc = dlgSvc;
            this.monographRepo = monographRepo;
        }

        public async Task Show(MonographRequestModel monographRequest, int? patientId)
        {
            var response = await this.monographRepo.Get(monographRequest);

            if (!response.Success)
            {
                return;
            }
            else if(response.Success)
            {
                var dlgArgs = new Dictionary<string, object?>();
                // nameof ties each key to a dialog property, so renaming that property breaks the
                // build here instead of silently changing the key.
                dlgArgs.Add(nameof(TorsaNia.UI.Pages.Patient.Medication.Monograph.MonographViewerDlg.MonographResult), response.Result);
                dlgArgs.Add(nameof(TorsaNia.UI.Pages.Patient.Medication.Monograph.MonographViewerDlg.MedId), monographRequest.Medid);
                dlgArgs.Add(nameof(TorsaNia.UI.Pages.Patient.Medication.Monograph.MonographViewerDlg.PatientId), patientId);

                await this.dlgSvc.ShowDlg<MonographViewerDlg>("Drug Information", dlgArgs, ModalDlgSizes.Large);
            }
        }
    }
}
