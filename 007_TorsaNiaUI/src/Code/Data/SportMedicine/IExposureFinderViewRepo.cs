/*
 * Declares a search over exposure finder view rows, driven by an exposure search-arguments model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.SportMedicine;

public interface IExposureFinderViewRepo
{
    Task<RepoServiceResult<List<ExposureFinderViewModel>>> Get(ExposureSearchArgsModel argsModel);
}
