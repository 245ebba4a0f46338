/*
 * Declares a single parameterless async read that yields the about model wrapped in
 * RepoServiceResult.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.About
{
    public interface IAboutRepo
    {
        Task<RepoServiceResult<AboutModel>> Get();
    }
}
