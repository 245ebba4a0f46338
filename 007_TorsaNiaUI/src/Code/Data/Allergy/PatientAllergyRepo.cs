/*
 * Paged allergy repository on the PatientAllergy endpoint, adding an active-allergy check,
 * encounter saves and deactivation calls through the base class repoUtil.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Allergy;

public class PatientAllergyRepo : PagedEntityRepoBase<PatientAllergyModel, PatientAllergySearchArgsModel>, IPatientAllergyRepo
{
    public PatientAllergyRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "PatientAllergy";
    }

    public async Task<RepoServiceResult<SingleValueResponse<bool>>> HasActiveAllergy(int patientId)
    {
        // Example: patientId 42 requests "PatientAllergy/42/PatientHasActiveAllergies".
        var url = $"{ServiceEndpoint}/{patientId}/PatientHasActiveAllergies";

        return await repoUtil.Get<SingleValueResponse<bool>>(url);
    }

    public async Task<RepoServiceResult<Encounter.EncounterModel>> SaveToEncounter(PatientAllergyModel entity)
    {
        var url = ServiceEndpoint + "/encounter";

        // UniqueNumber above zero goes out as PUT; zero or negative goes as POST, both to
        // "PatientAllergy/encounter" and both reading back an encounter.
        if (entity.UniqueNumber > 0)
        {
            return await repoUtil.Put<Encounter.EncounterModel, PatientAllergyModel>(entity, url);
        }

        return await repoUtil.Post<Encounter.EncounterModel, PatientAllergyModel>(entity, url);
    }

    public async Task<RepoServiceResult<NoValueResponse>> Deactivate(PatientAllergyDeactivateModel args)
    {
        var url = ServiceEndpoint + "/deactivate";

        return await repoUtil.Put<NoValueResponse, PatientAllergyDeactivateModel>(args, url);
    }

    public async Task<RepoServiceResult<Encounter.EncounterModel>> DeactivateFromEncounter(PatientAllergyDeactivateModel args)
    {
        // Same PUT URL as Deactivate; only the response type read back differs, here an encounter
        // model.
        var url = ServiceEndpoint + "/deactivate";

        return await repoUtil.Put<Encounter.EncounterModel, PatientAllergyDeactivateModel>(args, url);
    }
}
