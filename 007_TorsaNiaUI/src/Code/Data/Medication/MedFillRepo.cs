/*
 * Builds URLs under the "MedFill" endpoint and forwards each call to RepoUtil. Single fills and
 * fills made from a medication use GET, return-to-stock uses DELETE, adding uses POST and saving
 * uses PUT.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Data.Medication;

public class MedFillRepo : RepoBase, IMedFillRepo
{
    private readonly RepoUtil repoUtil;

    public MedFillRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "MedFill";
    }

    public Task<RepoServiceResult<NoValueResponse>> ReturnToStock(int medFillId)
    {
        // For medFillId 42 this yields "MedFill/42/returntostock", sent as a DELETE that returns
        // no value.
        var url = $"{ServiceEndpoint}/{medFillId}/returntostock";
        return repoUtil.Delete<NoValueResponse>(url);
    }

    public Task<RepoServiceResult<MedicationFillModel>> Get(int medicationFillId)
    {
        var url = $"{ServiceEndpoint}/{medicationFillId}";
        return repoUtil.Get<MedicationFillModel>(url);
    }

    public Task<RepoServiceResult<MedicationFillModel>> NewFromMed(int medicationId)
    {
        // For medicationId 7 this GETs "MedFill/NewFromMed/7" and returns the fill model the
        // service builds from that medication.
        var url = $"{ServiceEndpoint}/NewFromMed/{medicationId}";
        return repoUtil.Get<MedicationFillModel>(url);
    }

    public Task<RepoServiceResult<MedicationFillModel>> Post(AddMedFillModel model)
    {
        // Post and Put take the model first and the path second, the reverse of the Get overload
        // that takes arguments. Both send to the bare endpoint with no id in the URL.
        return repoUtil.Post<MedicationFillModel, AddMedFillModel>(model, ServiceEndpoint);
    }

    public Task<RepoServiceResult<MedicationFillModel>> Save(UpdateMedFillModel model)
    {
        return repoUtil.Put<MedicationFillModel, UpdateMedFillModel>(model, ServiceEndpoint);
    }
}
