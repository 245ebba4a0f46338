/*
 * Reads, updates and describes preferences. Get returns a PrefDictionary for a fetch model, Update
 * returns no value, and GetPrefDef returns one named preference's definition.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Prefs
{
    public interface IAdminPrefRepo
    {
        Task<RepoServiceResult<PrefDictionary>> Get(FetchPrefModel fetchPrefArg);
        
        Task<RepoServiceResult<NoValueResponse>> Update(UpdatePrefModel fetchPrefArg);

        Task<RepoServiceResult<PrefDefModel>> GetPrefDef(PrefName prefName);
    }
}
