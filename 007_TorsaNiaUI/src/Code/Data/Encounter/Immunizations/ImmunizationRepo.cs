/*
 * Maps immunization operations onto routes under "Immunization" through RepoUtil. Reads fetch a
 * record by id, a record through the "PatWP" route, or a per-patient package. Off-site
 * immunizations have their own "OffSite" add, update and delete routes that return the
 * immunization or no value. Encounter-level add, update, delete and the "onsite" update return the
 * updated EncounterModel. NewFromCode fetches a model for a code and encounter, and
 * AddVaccineSeries posts a series and gets a list of immunizations back.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.Data.Immunization;

namespace TorsaNia.UI.Code.Data.Encounter.Immunizations;

public class ImmunizationRepo : RepoBase, IImmunizationRepo
{
    private readonly RepoUtil repoUtil;

    public ImmunizationRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "Immunization";
    }

    public Task<RepoServiceResult<ImmunizationModel>> Get(int immuId)
    {
        // For id 42 this is "Immunization/42".
        var serviceEndpoint = $"{ServiceEndpoint}/{immuId}";

        return repoUtil.Get<ImmunizationModel>(serviceEndpoint);
    }
    
    public Task<RepoServiceResult<ImmunizationModel>> GetFromPatWp(int immuId)
    {
        var serviceEndpoint = $"{ServiceEndpoint}/PatWP/{immuId}";

        return repoUtil.Get<ImmunizationModel>(serviceEndpoint);
    }

    public Task<RepoServiceResult<PatientWPImmunizationsPackageModel>> GetForPatient(int patId)
    {
        // Returns a PatientWPImmunizationsPackageModel from "Immunization/list/{patId}".
        var serviceEndpoint = $"{ServiceEndpoint}/list/{patId}";

        return repoUtil.Get<PatientWPImmunizationsPackageModel>(serviceEndpoint);
    }

    public Task<RepoServiceResult<ImmunizationModel>> AddOffSiteImm(Immunization.AddUpdateOffSiteImmModel addImmunizationModel)
    {
        // Add and update of off-site records share "Immunization/OffSite"; only the verb differs,
        // POST here and PUT in UpdateOffSiteImm.
        var apiSpot = ServiceEndpoint + "/OffSite";
        return repoUtil.Post<ImmunizationModel, Immunization.AddUpdateOffSiteImmModel>(addImmunizationModel, apiSpot);
    }

    public Task<RepoServiceResult<ImmunizationModel>> UpdateOffSiteImm(AddUpdateOffSiteImmModel updateImmunization)
    {
        var apiSpot = ServiceEndpoint + "/OffSite";
        return repoUtil.Put<ImmunizationModel, Immunization.AddUpdateOffSiteImmModel>(updateImmunization, apiSpot);
    }

    public Task<RepoServiceResult<NoValueResponse>> DeleteOffSiteImm(int immId)
    {
        // The id travels in the route, so no payload is sent.
        var apiSpot = $"{ServiceEndpoint}/OffSite/{immId}";
        return repoUtil.Delete<NoValueResponse>(apiSpot);
    }

    public Task<RepoServiceResult<EncounterModel>> AddImmunization(AddUpdateImmunizationModel addImmunizationModel)
    {
        // Posts to the bare "Immunization" route; the ?? fallback only satisfies the nullable
        // type, as the constructor sets it.
        return repoUtil.Post<EncounterModel, AddUpdateImmunizationModel>(addImmunizationModel, ServiceEndpoint ?? "");
    }
    
    public Task<RepoServiceResult<EncounterModel>> UpdateImmunization(AddUpdateImmunizationModel updateImmunization)
    {
        return repoUtil.Put<EncounterModel, AddUpdateImmunizationModel>(updateImmunization, ServiceEndpoint ?? "");
    }

    public Task<RepoServiceResult<EncounterModel>> UpdateFromPatWp(AddUpdateImmunizationModel updateImmunization)
    {
        // Same payload type as UpdateImmunization, but sent with PUT to "Immunization/onsite".
        var apiSpot = ServiceEndpoint + "/onsite";

        return repoUtil.Put<EncounterModel, AddUpdateImmunizationModel>(updateImmunization, apiSpot);
    }

    public Task<RepoServiceResult<EncounterModel>> DeleteImmunization(DeleteImmunizationModel deleteImmunization)
    {
        return repoUtil.Delete<EncounterModel, DeleteImmunizationModel>(ServiceEndpoint ?? "", deleteImmunization);
    }
    
    public Task<RepoServiceResult<NoValueResponse>> FillImmunization(FillImmunizationModel fillImmunizationModel)
    {
        var apiSpot = ServiceEndpoint + "/Fill";
        // Posted to "Immunization/Fill" with the payload typed as FillImmunizationModelBase; no
        // value comes back.
        return repoUtil.Post<NoValueResponse, FillImmunizationModelBase>(fillImmunizationModel, apiSpot);
    }

    public Task<RepoServiceResult<ImmunizationModel>> NewFromCode(int immunizationCodeId, int encounterId)
    {
        // For code 12 and encounter 34 this is "Immunization/newFromCode/12/34", fetched with GET.
        var serviceEndpoint = $"{ServiceEndpoint}/newFromCode/{immunizationCodeId}/{encounterId}";

        return repoUtil.Get<ImmunizationModel>(serviceEndpoint);
    }

    public Task<RepoServiceResult<List<ImmunizationModel>>> AddVaccineSeries(AddVaccineSeriesModel addModel)
    {
        var apiSpot = ServiceEndpoint + "/VaccineSeries";
        return repoUtil.Post<List<ImmunizationModel>, AddVaccineSeriesModel>(addModel, apiSpot);
    }
}
