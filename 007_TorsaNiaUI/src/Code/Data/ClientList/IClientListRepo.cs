/*
 * Declares the client list lookups and search; GetDefaultArgs returns the same args model type
 * that DoSearch takes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.ClientList;

public interface IClientListRepo
{
    Task<RepoServiceResult<ClientListViewArgsModel>> GetDefaultArgs();
    Task<RepoServiceResult<LookupResult>> GetUsers();
    /// <summary>
    /// Groups are looked up for a single user id.
    /// </summary>
    Task<RepoServiceResult<LookupResult>> GetGroups(int dravivelUserId);
    Task<RepoServiceResult<List<ClientListViewModel>>> DoSearch(ClientListViewArgsModel searchArgs);
}
