/*
 * Declares a search over user view rows driven by a search-arguments model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface IDravivelUserViewRepo
{
    Task<RepoServiceResult<List<DravivelUserViewModel>>> Search(DravivelUserViewSearchArgsModel args);
}
