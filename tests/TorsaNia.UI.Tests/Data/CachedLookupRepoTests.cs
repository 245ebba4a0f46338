using System.Net;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Lookup;
using Xunit;

namespace TorsaNia.UI.Tests.Data;

/// <summary>
/// CachedLookupRepo over the real LookupRepo: which lookups reach the Web API and which come
/// from the cache.
/// </summary>
public class CachedLookupRepoTests
{
    private readonly RepoHarness h = new();
    private readonly CachedLookupRepo repo;

    private static object[] Items(params (int Id, string Description)[] items) =>
        items.Select(i => (object)new { id = i.Id, description = i.Description, active = true }).ToArray();

    public CachedLookupRepoTests()
    {
        repo = new CachedLookupRepo(new LookupRepo(h.RepoUtil, null));
    }

    [Fact]
    public async Task A_lookup_is_fetched_once_and_then_kept()
    {
        h.Api.Reply(HttpMethod.Get, "/api/lookup/Sport/False", Items((1, "Soccer"), (2, "Rowing")));

        var first = await repo.Get(LookupArg.Make(LookupName.Sport));
        var second = await repo.Get(LookupArg.Make(LookupName.Sport));

        Assert.Equal(new[] { "Soccer", "Rowing" }, first.Result.Select(i => i.Description));
        Assert.Equal(new[] { "Soccer", "Rowing" }, second.Result.Select(i => i.Description));
        Assert.Equal(1, h.Api.Count(HttpMethod.Get, "/api/lookup/Sport/False"));
    }

    [Fact]
    public async Task A_failed_lookup_is_not_kept()
    {
        h.Api.Reply(HttpMethod.Get, "/api/lookup/Sport/False", HttpStatusCode.InternalServerError);

        var failed = await repo.Get(LookupArg.Make(LookupName.Sport));
        h.Api.Reply(HttpMethod.Get, "/api/lookup/Sport/False", Items((1, "Soccer")));
        var retried = await repo.Get(LookupArg.Make(LookupName.Sport));

        Assert.False(failed.Success);
        Assert.Equal("Soccer", retried.Result.Single().Description);
        Assert.Equal(2, h.Api.Count(HttpMethod.Get, "/api/lookup/Sport/False"));
    }

    [Fact]
    public async Task GetMany_asks_only_for_the_lookups_not_yet_kept()
    {
        h.Api.Reply(HttpMethod.Get, "/api/lookup/Country/False", Items((1, "USA")));
        h.Api.Reply(HttpMethod.Get, "/api/lookup/GetMany/State/False", new Dictionary<string, object> { ["State"] = Items((5, "Oregon")) });

        await repo.Get(LookupArg.Make(LookupName.Country));
        var many = await repo.GetMany(LookupName.Country, LookupName.State);
        var again = await repo.GetMany(LookupName.Country, LookupName.State);

        Assert.Equal("USA", many.Result[LookupName.Country].Single().Description);
        Assert.Equal("Oregon", many.Result[LookupName.State].Single().Description);
        Assert.Equal("Oregon", again.Result[LookupName.State].Single().Description);
        Assert.Equal(1, h.Api.Count(HttpMethod.Get, "/api/lookup/GetMany/State/False"));
        Assert.Equal(2, h.Api.Requests.Count);
    }

    [Fact]
    public async Task GetMany_by_LookupArg_passes_back_a_failed_server_answer()
    {
        h.Api.Reply(HttpMethod.Get, "/api/lookup/GetMany/Sport/False", HttpStatusCode.InternalServerError);

        var failed = await repo.GetMany(LookupArg.Make(LookupName.Sport));

        Assert.False(failed.Success);
    }

    [Fact]
    public async Task FullModel_with_inactive_items_is_not_answered_from_the_active_only_list()
    {
        var models = new CachedLookupRepo(new LookupRepo(h.RepoUtil, new LookupMgr()));
        h.Api.Reply(HttpMethod.Get, "/api/lookup/SlotType/fullmodel/False", new[] { new { slotTypeId = 1, name = "Open", active = true } });
        h.Api.Reply(HttpMethod.Get, "/api/lookup/SlotType/fullmodel/True",
            new[] { new { slotTypeId = 1, name = "Open", active = true }, new { slotTypeId = 2, name = "Closed", active = false } });

        await models.FullModel<SlotTypeModel>();
        var all = await models.FullModel<SlotTypeModel>(true);

        Assert.Equal(new[] { "Open", "Closed" }, all.Result.Select(m => m.Name));
    }

    [Fact]
    public async Task A_current_item_missing_from_the_active_list_is_added_for_that_caller_only()
    {
        h.Api.Reply(HttpMethod.Get, "/api/lookup/Sport/False", Items((1, "Soccer")));
        h.Api.Reply(HttpMethod.Get, "/api/lookup/Sport/9", new { id = 9, description = "Polo", active = false });

        var withCurrent = await repo.Get(LookupArg.Make(LookupName.Sport, 9));
        var plain = await repo.Get(LookupArg.Make(LookupName.Sport));
        var withCurrentAgain = await repo.Get(LookupArg.Make(LookupName.Sport, 9));

        Assert.Equal(new[] { "Soccer", "Polo" }, withCurrent.Result.Select(i => i.Description));
        Assert.Equal(new[] { "Soccer" }, plain.Result.Select(i => i.Description));
        Assert.Equal(new[] { "Soccer", "Polo" }, withCurrentAgain.Result.Select(i => i.Description));
        Assert.Equal(1, h.Api.Count(HttpMethod.Get, "/api/lookup/Sport/9"));
    }
}
