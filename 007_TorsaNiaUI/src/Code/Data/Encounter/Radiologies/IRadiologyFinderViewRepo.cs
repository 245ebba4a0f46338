/*
 * Returns a list of radiology finder rows for one search-argument model.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies;

public interface IRadiologyFinderViewRepo
{
    Task<RepoServiceResult<List<RadiologyFinderViewModel>>> Get(RadiologySearchArgsModel argsModel);
}
