/*
 * Caching wrapper around the snippet repository, keyed only by SnippetType, so other search fields
 * never vary the cached result.
 */
using System.Collections.Concurrent;

namespace TorsaNia.UI.Code.Data.Snippet;

public class CachedSnippetRepo : ICachedSnippetRepo
{
    private readonly ISnippetRepo repo;
    private readonly ConcurrentDictionary<SnippetType, RepoServiceResult<List<SnippetModel>>> cache = new();

    public CachedSnippetRepo(ISnippetRepo repo)
    {
        this.repo = repo;
    }

    public async Task<RepoServiceResult<List<SnippetModel>>> Get(SnippetSearchArgsModel searchArgs)
    {
        var key = searchArgs.SnippetType;
        if (cache.TryGetValue(key, out var resultFromCache))
        {
            return resultFromCache;
        }

        // Two concurrent misses for one key both call the repo; TryAdd keeps whichever result was
        // stored first.
        var result = await this.repo.Get(searchArgs);

        // Failed results are returned but not stored, so the next call for that type tries the
        // repo again.
        if (result.Success)
        {
            cache.TryAdd(key, result);
        }

        return result;
    }

    /// <summary>
    /// Removing a type that isn't cached does nothing.
    /// </summary>
    public void Clear(SnippetType snippetType)
    {
        cache.TryRemove(snippetType, out _);
    }
}
