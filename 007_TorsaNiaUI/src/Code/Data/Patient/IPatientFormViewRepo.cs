/*
 * Reads patient forms in four ways: one form by patient form id, the form rows for a patient, the
 * forms that may join an encounter, and a count for an appointment.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.Shared.Models.Forms;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientFormViewRepo
{
    Task<RepoServiceResult<FormModel>> Get(int patientFormId);
    
    Task<RepoServiceResult<List<PatientFormViewModel>>> GetForPatient(int patientId);

    /// <summary>
    /// appointmentId is nullable, unlike in GetAppointmentFormCount, so a call can omit it.
    /// </summary>
    Task<RepoServiceResult<List<PatientFormViewModel>>> GetPotentialEncounterForms(int patientId, int? appointmentId);

    Task<RepoServiceResult<SingleValueResponse<int>>> GetAppointmentFormCount(int appointmentId);
}
