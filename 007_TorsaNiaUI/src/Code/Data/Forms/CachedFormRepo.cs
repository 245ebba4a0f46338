/*
 * Wraps an IFormRepo and keeps the first successful user forms result in memory for the life of
 * this instance. A failed result is returned but not stored, so the next call tries again.
 */
using System.Collections.Concurrent;

namespace TorsaNia.UI.Code.Data.Forms;

public class CachedFormRepo : ICachedFormRepo
{
    private readonly ConcurrentDictionary<string, RepoServiceResult<List<FrmItemModel>>> formCache;
    private readonly IFormRepo formRepo;

    public CachedFormRepo(IFormRepo formRepo)
    {
        this.formRepo = formRepo;
        formCache = new ConcurrentDictionary<string, RepoServiceResult<List<FrmItemModel>>>();
    }

    public async Task<RepoServiceResult<List<FrmItemModel>>> UserForms()
    {
        string key = nameof(UserForms);

        if (formCache.TryGetValue(key, out RepoServiceResult<List<FrmItemModel>>? r))
            return r;

        RepoServiceResult<List<FrmItemModel>> result = await formRepo.UserForms();

        // If two calls race, the update delegate keeps the value already stored, so both calls
        // return the first result cached.
        return result.Success ? formCache.AddOrUpdate(key, result, (_, v) => v) : result;
    }
}
