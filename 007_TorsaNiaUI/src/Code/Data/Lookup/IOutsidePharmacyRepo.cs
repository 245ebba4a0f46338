/*
 * Searches outside pharmacies by argument model, and lists favorites for a patient with an
 * optional interface id.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public interface IOutsidePharmacyRepo
{
    Task<RepoServiceResult<List<OutsidePharmacyModel>>> Get(OutsidePharmacyFinderSearchArgsModel finderSearchArgs);
    Task<RepoServiceResult<List<OutsidePharmacyModel>>> Favorites(int patientId, int? interfaceId);
}
