/*
 * Declares a fetch of one division access model by its id.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Data.User;

public interface IDivisionAccessRepo
{
    Task<RepoServiceResult<DivisionAccessModel>> Get(int divAccessId);
}
