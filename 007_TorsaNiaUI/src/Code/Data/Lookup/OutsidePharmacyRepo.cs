
/*
 * Client for the OutsidePharmacy endpoint. Get forwards a search-args object to repoUtil's
 * two-type-parameter Get together with the base endpoint. Favorites builds a path from the patient
 * id and an optional interface id.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class OutsidePharmacyRepo : RepoBase, IOutsidePharmacyRepo
{
    private readonly RepoUtil repoUtil;

    public OutsidePharmacyRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "OutsidePharmacy";
    }

    public Task<RepoServiceResult<List<OutsidePharmacyModel>>> Get(
        OutsidePharmacyFinderSearchArgsModel finderSearchArgs)
    {
        // The endpoint and search args are passed separately, leaving repoUtil to decide how the
        // args are encoded into the request.
        return repoUtil.Get<List<OutsidePharmacyModel>, OutsidePharmacyFinderSearchArgsModel>(
            ServiceEndpoint, finderSearchArgs);
    }

    public Task<RepoServiceResult<List<OutsidePharmacyModel>>> Favorites(
        int patientId, int? interfaceId)
    {
        var url = $"{ServiceEndpoint}/Favorites/{patientId}";

        // A null interfaceId drops the last segment entirely. Patient 12 gives
        // OutsidePharmacy/Favorites/12, and with interface 3 it gives
        // OutsidePharmacy/Favorites/12/3.
        if (interfaceId != null)
        {
            url += $"/{interfaceId}";
        }

        return repoUtil.Get<List<OutsidePharmacyModel>>(url);
    }
}
