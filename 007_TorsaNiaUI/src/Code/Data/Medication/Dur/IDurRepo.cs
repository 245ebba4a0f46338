/*
 * Returns a DrugUtilizationReviewModel for one of four inputs: a patient id, a patient allergy, a
 * medication, or an outside medication.
 */
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Data.Medication.Dur;

public interface IDurRepo
{
    Task<RepoServiceResult<DrugUtilizationReviewModel>> GetPatientDur(int patientId);

    Task<RepoServiceResult<DrugUtilizationReviewModel>> GetAllergyDur(PatientAllergyModel argsModel);

    Task<RepoServiceResult<DrugUtilizationReviewModel>> GetMedicationDur(MedicationModel medication);
    
    Task<RepoServiceResult<DrugUtilizationReviewModel>> GetPatientOutsideMedicationDur(PatientOutsideMedicationModel medication);
}
