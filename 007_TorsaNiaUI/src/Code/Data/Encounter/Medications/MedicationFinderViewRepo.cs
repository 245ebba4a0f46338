/*
 * Queries the medicationFinderView service through the shared RepoUtil. It offers one lookup by
 * med id and three searches: outside pharmacy, in house and local inventory. Each search appends
 * its own sub-path and passes its arguments to a GET. Every call returns the RepoUtil task
 * directly, without awaiting or inspecting the result.
 */
using TorsaNia.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

public class MedicationFinderViewRepo : RepoBase, IMedicationFinderViewRepo
{
    private readonly RepoUtil repoUtil;

    /// <summary>
    /// CTOR
    /// </summary>
    public MedicationFinderViewRepo(RepoUtil repoUtil)
    {
        // The endpoint is set here because every method builds its URL from it.
        this.repoUtil = repoUtil;
        ServiceEndpoint = "medicationFinderView";
    }

    public Task<RepoServiceResult<MedicationFinderViewModel>> GetByMedId(int medId)
    {
        // Med id 17 requests "medicationFinderView/17".
        string url = $"{ServiceEndpoint}/{medId}";
        return repoUtil.Get<MedicationFinderViewModel>(url);
    }
    
    public Task<RepoServiceResult<List<MedicationFinderViewModel>>> FindOutsidePharmacy(OutsidePharmacySearchArgsModel argsModelModel)
    {
        string url = ServiceEndpoint + "/OutsidePharmacy";
        return repoUtil.Get<List<MedicationFinderViewModel>, OutsidePharmacySearchArgsModel>(url, argsModelModel);
    }

    public Task<RepoServiceResult<List<MedicationFinderViewModel>>> FindInHouse(InHouseSearchArgsModel argsModelModel)
    {
        string url = ServiceEndpoint + "/InHouse";
        return repoUtil.Get<List<MedicationFinderViewModel>, InHouseSearchArgsModel>(url, argsModelModel);
    }

    public Task<RepoServiceResult<List<MedicationFinderViewModel>>> FindLocalInventory(LocalInventorySearchArgsModel argsModelModel)
    {
        string url = ServiceEndpoint + "/LocalInventory";
        return repoUtil.Get<List<MedicationFinderViewModel>, LocalInventorySearchArgsModel>(url, argsModelModel);
    }
}
