/*
 * Returns a list of lab finder rows matching one search-argument model.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public interface ILabFinderViewRepo
{
    Task<RepoServiceResult<List<LabFinderViewModel>>> Get(LabFinderViewSearchArgsModel argsModel);
}
