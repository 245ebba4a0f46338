/*
 * Declares patient health calls. AddPatientHealth with a patient id and a health resource id
 * returns one EncounterPatientHealthModel, while the model form returns the EncounterModel. Delete
 * by id returns no value.
 */
namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth;

using  TorsaNia.Shared.Models.Common;

public interface IPatientHealthRepo
{
    Task<RepoServiceResult<EncounterPatientHealthModel>> AddPatientHealth(int patientId, int healthResourceId);
    Task<RepoServiceResult<EncounterModel>> AddPatientHealth(AddPatientHealthModel addPatientHealthModel);
    Task<RepoServiceResult<EncounterModel>> DeletePatientHealth(DeletePatientHealthModel deletePatientHealthModel);
    Task<RepoServiceResult<NoValueResponse>> Delete(int encounterPatientHealthId);
}
