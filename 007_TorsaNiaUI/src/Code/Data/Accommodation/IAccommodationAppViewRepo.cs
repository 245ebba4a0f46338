/*
 * Declares one async search that turns an args model into a list of accommodation view rows.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Accommodation;

public interface IAccommodationAppViewRepo
{
	Task<RepoServiceResult<List<AccommodationAppViewModel>>> Search(AccommodationAppViewSearchArgsModel args);
}
