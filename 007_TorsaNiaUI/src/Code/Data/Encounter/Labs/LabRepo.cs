/*
 * Reads, adds, updates and deletes lab orders on the "lab" route through RepoUtil. Writes return
 * the updated EncounterModel, and NewFromCode fetches a model for a lab code and encounter.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabRepo : RepoBase, ILabRepo
{
    private readonly RepoUtil repoUtil;

    public LabRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "lab";
    }

    public Task<RepoServiceResult<LabModel>> Get(int labId)
    {
        // For lab 8 this is "lab/8".
        var serviceEndpoint = $"{ServiceEndpoint}/{labId}";
        return repoUtil.Get<LabModel>(serviceEndpoint);
    }
    
    public Task<RepoServiceResult<EncounterModel>> AddLab(AddUpdateLabModel addUpdateLabModel)
    {
        return repoUtil.Post<EncounterModel, AddUpdateLabModel>(addUpdateLabModel, ServiceEndpoint ?? "");
    }
    public Task<RepoServiceResult<EncounterModel>> UpdateLab(AddUpdateLabModel updateLab)
    {
        return repoUtil.Put<EncounterModel, AddUpdateLabModel>(updateLab, ServiceEndpoint ?? "");
    }
    public Task<RepoServiceResult<EncounterModel>> DeleteLab(DeleteLabModel deleteLab)
    {
        // RepoUtil.Delete takes the route first, then the payload.
        return repoUtil.Delete<EncounterModel, DeleteLabModel>(ServiceEndpoint ?? "", deleteLab);

    }
    public Task<RepoServiceResult<LabModel>> NewFromCode(int LabCodeId, int EncounterId)
    {
        // For code 5 and encounter 9 this is "lab/newFromCode/5/9".
        var serviceEndpoint = $"{ServiceEndpoint}/newFromCode/{LabCodeId}/{EncounterId}";

        return repoUtil.Get<LabModel>(serviceEndpoint);
    }
}
