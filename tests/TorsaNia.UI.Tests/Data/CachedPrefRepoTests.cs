using TorsaNia.UI.Code.Data.Prefs;
using Xunit;

namespace TorsaNia.UI.Tests.Data;

/// <summary>
/// CachedPrefRepo over the real PrefRepo. The Web API answers api/pref/{name} with the name,
/// camel-cased, as the only key, with or without a SourceObjectId.
/// </summary>
public class CachedPrefRepoTests
{
    private readonly RepoHarness h = new();
    private readonly CachedPrefRepo repo;

    public CachedPrefRepoTests()
    {
        repo = new CachedPrefRepo(new PrefRepo(h.RepoUtil));
    }

    [Fact]
    public async Task A_pref_is_kept_until_cleared()
    {
        h.Api.Reply(HttpMethod.Get, "/api/pref/AlertTextColor", new Dictionary<string, object> { ["AlertTextColor"] = "#FF0000" });

        var first = await repo.Get(PrefName.AlertTextColor);
        var kept = await repo.Get(PrefName.AlertTextColor);
        // Clear drops only this pref, so the next Get reaches the API again. That makes two
        // requests.
        repo.Clear(PrefName.AlertTextColor);
        await repo.Get(PrefName.AlertTextColor);

        Assert.Equal("#FF0000", first.Result[PrefName.AlertTextColor]?.ToString());
        Assert.Equal("#FF0000", kept.Result[PrefName.AlertTextColor]?.ToString());
        Assert.Equal(2, h.Api.Count(HttpMethod.Get, "/api/pref/AlertTextColor"));
    }

    [Fact]
    public async Task A_pref_for_a_source_object_reads_the_same_from_the_cache_and_stays_apart()
    {
        h.Api.Reply(HttpMethod.Get, "/api/pref/EnableWebEncounterSummaryReport?SourceObjectId=4", new Dictionary<string, object> { ["EnableWebEncounterSummaryReport"] = true });
        // The two routes differ only by the query and return opposite values. If the cache
        // confused the two keys, the True and False asserts would swap.
        h.Api.Reply(HttpMethod.Get, "/api/pref/EnableWebEncounterSummaryReport", new Dictionary<string, object> { ["EnableWebEncounterSummaryReport"] = false });

        var first = await repo.Get(PrefName.EnableWebEncounterSummaryReport, 4);
        var cached = await repo.Get(PrefName.EnableWebEncounterSummaryReport, 4);
        var institution = await repo.Get(PrefName.EnableWebEncounterSummaryReport);

        Assert.True(first.Result.GetBoolPref(PrefName.EnableWebEncounterSummaryReport));
        Assert.True(cached.Result.GetBoolPref(PrefName.EnableWebEncounterSummaryReport));
        Assert.False(institution.Result.GetBoolPref(PrefName.EnableWebEncounterSummaryReport));
        // The repeat Get for source object 4 comes from the cache.
        Assert.Equal(1, h.Api.Count(HttpMethod.Get, "/api/pref/EnableWebEncounterSummaryReport?SourceObjectId=4"));
    }

    [Fact]
    public async Task GetMany_asks_only_for_the_prefs_not_yet_kept()
    {
        h.Api.Reply(HttpMethod.Get, "/api/pref/AlertTextColor", new Dictionary<string, object> { ["AlertTextColor"] = "#FF0000" });
        // AlertTextColor is already kept, so the GetMany route names only EncounterEdit.
        h.Api.Reply(HttpMethod.Get, "/api/pref/GetMany/EncounterEdit", new Dictionary<string, object> { ["EncounterEdit"] = true });

        await repo.Get(PrefName.AlertTextColor);
        var many = await repo.GetMany(PrefName.AlertTextColor, PrefName.EncounterEdit);
        var again = await repo.GetMany(PrefName.AlertTextColor, PrefName.EncounterEdit);

        Assert.Equal("#FF0000", many.Result[PrefName.AlertTextColor]?.ToString());
        Assert.True(many.Result.GetAccessPref(PrefName.EncounterEdit));
        Assert.True(again.Result.GetAccessPref(PrefName.EncounterEdit));
        Assert.Equal(1, h.Api.Count(HttpMethod.Get, "/api/pref/GetMany/EncounterEdit"));
        // Two requests: the single Get and one GetMany. The repeated GetMany asks for nothing.
        Assert.Equal(2, h.Api.Requests.Count);
    }
}
