/*
 * Lets the user pick a patient in a modal dialog and optionally loads that patient. FindView shows
 * a large "Select Patient" dialog and returns its view. FindPatient then fetches the patient
 * through the repo using the view's PatientId.
 */
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Patient;
using System;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.PatientWorkPlace {
    public interface IPatientFinderSvc {

        public Task<PatientFinderView> FindView();
        public Task<PatientModel> FindPatient();
    }

    public class PatientFinderSvc : IPatientFinderSvc {

        public IPatientRepo patientRepo { get; }
        private readonly IDialogSvc dlgSvc;

        public PatientFinderSvc(IDialogSvc dlgSvc, IPatientRepo patientRepo) {
            this.patientRepo = patientRepo;
            this.dlgSvc = dlgSvc;
        }

        public async Task<PatientFinderView> FindView() {
            PatientFinderView patientFinderView = await dlgSvc.ShowDlg<PatientFinderDlg, PatientFinderView>("Select Patient", null, ModalDlgSizes.Large);
            return patientFinderView;
        }

        public async Task<PatientModel> FindPatient() {
            PatientFinderView view = await FindView();
            // If the dialog gives no view or no PatientId, the repo is not called and null is
            // returned; otherwise the repo response's Result is returned.
            PatientModel patient = (view?.PatientId == null) ? null : (await patientRepo.Get(view.PatientId.Value)).Result;
            return patient;
        }



    }

       

}
