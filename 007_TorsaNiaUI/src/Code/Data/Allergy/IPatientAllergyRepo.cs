/*
 * Adds allergy operations to the shared paged entity repository contract. Deactivation has two
 * forms that take the same model: Deactivate returns no value, while DeactivateFromEncounter
 * returns an EncounterModel, as SaveToEncounter does.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Allergy;

public interface IPatientAllergyRepo : IPagedEntityRepoBase<PatientAllergyModel, PatientAllergySearchArgsModel>
{
    /// <summary>
    /// The boolean arrives inside SingleValueResponse, which is itself inside the RepoServiceResult
    /// envelope.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<bool>>> HasActiveAllergy(int patientId);
    Task<RepoServiceResult<EncounterModel>> SaveToEncounter(PatientAllergyModel entity);
    Task<RepoServiceResult<NoValueResponse>> Deactivate(PatientAllergyDeactivateModel args);
    Task<RepoServiceResult<EncounterModel>> DeactivateFromEncounter(PatientAllergyDeactivateModel args);
}
