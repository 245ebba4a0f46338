/*
 * Reads lookups by argument or by name, and full entity models either as a list, with inactive
 * entries excluded by default, or by one id.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public interface ICachedLookupRepo
{
    Task<RepoServiceResult<LookupResult>> Get(LookupArg arg);

    /// <summary>
    /// Both GetMany overloads take params arrays, so callers may pass any number of names or
    /// arguments, including none.
    /// </summary>
    Task<RepoServiceResult<LookupsResult>> GetMany(params LookupName[] lookups);

    Task<RepoServiceResult<LookupsResult>> GetMany(params LookupArg[] holders);

    Task<RepoServiceResult<List<T>>> FullModel<T>(bool includeInactive = false) where T : EntityModelBase;

    Task<RepoServiceResult<T>> FullModel<T>(int id) where T : EntityModelBase;
}
