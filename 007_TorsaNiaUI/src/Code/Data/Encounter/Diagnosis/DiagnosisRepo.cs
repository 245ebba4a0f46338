/*
 * Sends diagnosis add, edit, delete, link, linked-lookup and reorder requests to the "Diagnosis"
 * route through the shared RepoUtil. Add, update, delete and reorder return the updated
 * EncounterModel, linking returns no value, and the linked lookup returns a list of ints.
 * Sub-routes are built by appending a suffix to ServiceEndpoint, which the constructor sets.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Logging;

namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class DiagnosisRepo : RepoBase, IDiagnosisRepo
{
    private readonly RepoUtil repoUtil;

    public DiagnosisRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "Diagnosis";
    }

    public Task<RepoServiceResult<EncounterModel>> AddDiagnosis(AddDiagModel addDiagModel)
    {
        // The ?? fallback only satisfies the nullable ServiceEndpoint type; the constructor has
        // already set it.
        return repoUtil.Post<EncounterModel, AddDiagModel>(addDiagModel, ServiceEndpoint ?? "");
    }
    public Task<RepoServiceResult<EncounterModel>> UpdateDiagnosis(EditDiagModel editDiagModel)
    {
        return repoUtil.Put<EncounterModel, EditDiagModel>(editDiagModel, ServiceEndpoint ?? "");
    }
    public Task<RepoServiceResult<EncounterModel>> DeleteDiagnosis(DeleteDiagModel deleteDiagModel)
    {
        // RepoUtil.Delete takes the route first and the payload second, the reverse of Post and
        // Put.
        return repoUtil.Delete<EncounterModel, DeleteDiagModel>(ServiceEndpoint ?? "", deleteDiagModel);
    }
    public Task<RepoServiceResult<List<int>>> GetLinkedDiagnoses(GetLinkedDiagsModel getLinkedDiagsModel)
    {
        // Yields "Diagnosis/GetLinkedDiags"; the model is handed to Get as its arguments.
        var getLinkedDiagsSpot = ServiceEndpoint + "/GetLinkedDiags";
        return repoUtil.Get<List<int>, GetLinkedDiagsModel>(getLinkedDiagsSpot, getLinkedDiagsModel);
    }

    public Task<RepoServiceResult<NoValueResponse>> LinkDiag(LinkDiagModel linkDiagModel)
    {
        var linkDiagSpot = ServiceEndpoint + "/LinkDiag";
        return repoUtil.Post<NoValueResponse, LinkDiagModel>(linkDiagModel, linkDiagSpot);
    }

    public Task<RepoServiceResult<EncounterModel>> ReorderDiags(ReorderDiagsModel reorderDiagsModel)
    {
        var reorderDiagsSpot = ServiceEndpoint + "/Reorder";
        return repoUtil.Post<EncounterModel, ReorderDiagsModel>(reorderDiagsModel, reorderDiagsSpot);
    }
}
