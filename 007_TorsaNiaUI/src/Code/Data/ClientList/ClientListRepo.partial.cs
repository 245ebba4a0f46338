/*
 * Client list repository under "clientlist". It loads default search args and the user and group
 * lookups, then runs the search. DoSearch turns the args into a query string and also posts the
 * same args as the request body.
 */
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.ClientList;
public class ClientListRepo : RepoBase, IClientListRepo
{
    private readonly RepoUtil repoUtil;

    public ClientListRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "clientlist";
    }

    public Task<RepoServiceResult<ClientListViewArgsModel>> GetDefaultArgs()
    {
        string queryString = $"{ServiceEndpoint}/defaultargs";
        return repoUtil.Get<ClientListViewArgsModel>(queryString);
    }

    public Task<RepoServiceResult<TorsaNia.UI.Code.Data.Lookup.LookupResult>> GetUsers()
    {
        string queryString = $"{ServiceEndpoint}/users";
        return repoUtil.Get<TorsaNia.UI.Code.Data.Lookup.LookupResult>(queryString);
    }

    public Task<RepoServiceResult<TorsaNia.UI.Code.Data.Lookup.LookupResult>> GetGroups(int dravivelUserId)
    {
        // For example, user 9 gives "clientlist/groups/9".
        string queryString = $"{ServiceEndpoint}/groups/{dravivelUserId}";
        return repoUtil.Get<TorsaNia.UI.Code.Data.Lookup.LookupResult>(queryString);
    }

    public Task<RepoServiceResult<List<ClientListViewModel>>> DoSearch(ClientListViewArgsModel searchArgs)
    {

        // A null ServiceEndpoint falls back to an empty string before QueryStringHelper appends
        // the args to it.
        string queryString = ServiceEndpoint ?? "";
        queryString = QueryStringHelper.ObjectToQueryString(queryString, searchArgs);
        return repoUtil.Post<List<ClientListViewModel>, ClientListViewArgsModel>(searchArgs, queryString);
    }
}
