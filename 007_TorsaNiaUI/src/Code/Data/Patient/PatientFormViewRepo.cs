/*
 * Read-only queries against the PatientFormView endpoint: one form by id, a patient's forms, the
 * forms that could attach to an encounter, and an appointment's form count. Each method builds a
 * route from the endpoint and ids and passes it to the RepoUtil held in the protected field.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.Shared.Models.Forms;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientFormViewRepo: RepoBase, IPatientFormViewRepo
    {
        protected readonly RepoUtil RepoUtil;

        public PatientFormViewRepo(RepoUtil repoUtil)
        {
            ServiceEndpoint = "PatientFormView";
            this.RepoUtil = repoUtil;
        }
        /// <summary>
        /// Returns the full FormModel for one patient form, not a PatientFormViewModel row.
        /// </summary>
        public Task<RepoServiceResult<FormModel>> Get(int patientFormId)
        {
            var url = $"{ServiceEndpoint}/{patientFormId}";
            return RepoUtil.Get<FormModel>(url);
        }
        public Task<RepoServiceResult<List<PatientFormViewModel>>> GetForPatient(int patientId)
        {
            var url = $"{ServiceEndpoint}/patient/{patientId}";
            return RepoUtil.Get<List<PatientFormViewModel>>(url);
        }
        public Task<RepoServiceResult<List<PatientFormViewModel>>> GetPotentialEncounterForms(int patientId, int? appointmentId)
        {
            // A null appointmentId interpolates as an empty segment, so patient 5 with no
            // appointment gives PatientFormView/patient/5/PotentialEncounterForms/.
            var url = $"{ServiceEndpoint}/patient/{patientId}/PotentialEncounterForms/{appointmentId}";
            return RepoUtil.Get<List<PatientFormViewModel>>(url);
        }
        public Task<RepoServiceResult<SingleValueResponse<int>>> GetAppointmentFormCount(int appointmentId)
        {
            var url = $"{ServiceEndpoint}/appointment/{appointmentId}/AppointmentFormCount";
            // The count arrives wrapped in a SingleValueResponse<int>.
            return RepoUtil.Get<SingleValueResponse<int>>(url);
        }
    }
}
