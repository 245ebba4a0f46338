
/*
 * Client for the "lookup" service endpoint, building every request URL from a LookupName's enum
 * name and optional flags. Save and FullModelForEdit ask ILookupMgr for the lookup's LookupInfo
 * and throw ArgumentException for names it doesn't know. The generic FullModel overloads map the
 * model type T back to a LookupName through the same manager. Interpolated bools render as "True"
 * or "False", so Get(name) requests lookup/{name}/False.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class LookupRepo : RepoBase, ILookupRepo
{
    private readonly RepoUtil repoUtil;
    private readonly ILookupMgr lookupMgr;

    public LookupRepo(RepoUtil repoUtil, ILookupMgr lookupMgr)
    {
        this.repoUtil = repoUtil;
        this.lookupMgr = lookupMgr;
        ServiceEndpoint = "lookup";
    }

    public Task<RepoServiceResult<LookupResult>> Get(
        LookupName lookupName,
        bool includeInactive = false)
    {
        return repoUtil.Get<LookupResult>($"{ServiceEndpoint}/{lookupName}/{includeInactive}");
    }

    /// <summary>
    /// Fetches a single item by id from lookup/{name}/{id}.
    /// </summary>
    public Task<RepoServiceResult<LookupItemModel>> Get(LookupName lookupName, int id)
    {
        return repoUtil.Get<LookupItemModel>($"{ServiceEndpoint}/{lookupName}/{id}");
    }

    /// <summary>
    /// Defaults includeInactive to false. Calling it with no names still throws, through the
    /// overload below.
    /// </summary>
    public Task<RepoServiceResult<LookupsResult>> GetMany(params LookupName[] lookups)
    {
        return GetMany(false, lookups);
    }

    public Task<RepoServiceResult<LookupsResult>> GetMany(
        bool includeInactive, params LookupName[] lookups)
    {
        // The check runs before any request, so an empty params array fails immediately instead of
        // producing "GetMany//False".
        if (lookups.Length == 0)
        {
            throw new ArgumentException("GetMany requires at least one lookup.");
        }

        var csv = string.Join(",", lookups); // Relies on Enum overload of base.ToString()

        // For example, GetMany(true, A, B) requests lookup/GetMany/A,B/True.
        return repoUtil.Get<LookupsResult>($"{ServiceEndpoint}/GetMany/{csv}/{includeInactive}");
    }

    public Task<RepoServiceResultObject> Save(LookupName name, EntityModelBase lookup)
    {
        LookupInfo? li = lookupMgr.GetLookupInfo(name);

        if (li == null)
        {
            throw new ArgumentException($"Unexpected Lookup {name}.");
        }

        var url = $"{ServiceEndpoint}/{name}";

        // A null, zero or negative UniqueNumber is treated as a new record and sent with POST. Any
        // positive value is sent with PUT to update that record. Both calls receive the registered
        // ModelType along with the entity.
        if (lookup.UniqueNumber != null && lookup.UniqueNumber > 0)
        {
            return repoUtil.Put(li.ModelType, lookup, url);
        }

        return repoUtil.Post(li.ModelType, lookup, url);
    }

    public Task<RepoServiceResult<List<T>>> FullModel<T>(bool includeInactive = false) where T : EntityModelBase
    {
        var lookupName = lookupMgr.LookupNameFromModel<T>();
        var url = $"{ServiceEndpoint}/{lookupName}/fullmodel/{includeInactive}";

        return repoUtil.Get<List<T>>(url);
    }

    public Task<RepoServiceResult<T>> FullModel<T>(int id) where T : EntityModelBase
    {
        var lookupName = lookupMgr.LookupNameFromModel<T>();
        var url = $"{ServiceEndpoint}/{lookupName}/{id}/fullmodel";

        return repoUtil.Get<T>(url);
    }

    /// <summary>
    /// Used when the model type is known only at runtime from LookupInfo, so the result comes back
    /// as a list of plain objects.
    /// </summary>
    public async Task<List<object>> FullModelForEdit(
        LookupName lookupName, bool includeInactive = false)
    {
        LookupInfo? li = lookupMgr.GetLookupInfo(lookupName);

        if (li == null)
        {
            throw new ArgumentException($"Unexpected Lookup {lookupName}.");
        }

        var url = $"{ServiceEndpoint}/{lookupName}/fullmodel/{includeInactive}";

        // Builds List<ModelType> at runtime so repoUtil can read the response into the concrete
        // model type, which is unknown at compile time.
        Type responseType = typeof(List<>).MakeGenericType(li.ModelType);

        // A List of a reference type converts to IEnumerable<object> through covariance. If Result
        // is null or not enumerable, the as-cast gives null and an empty list is returned.
        var result = (await repoUtil.Get(responseType, url))
            .Result as IEnumerable<object>;

        return result?.ToList() ?? [];
    }

    public Task<RepoServiceResult<NoValueResponse>> Delete(LookupName lookupName, int id)
    {
        var url = $"{ServiceEndpoint}/{lookupName}/{id}";

        return repoUtil.Delete<NoValueResponse>(url);
    }
}
