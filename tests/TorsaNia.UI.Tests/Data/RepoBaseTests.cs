using System.Net;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Data;

/// <summary>
/// RepoUtil, EntityRepoBase and PagedEntityRepoBase as every screen uses them, through a real
/// repository (PatientAddressRepo) talking to the Web API's routes.
/// </summary>
public class RepoBaseTests
{
    private readonly RepoHarness h = new();
    /// <summary>
    /// A new repo is built on each use, yet all share h.RepoUtil. Any state carried between calls
    /// therefore lives outside the repo.
    /// </summary>
    private PatientAddressRepo Repo => new(h.RepoUtil);

    [Fact]
    public async Task Get_sends_the_current_token_and_returns_an_unchanged_model()
    {
        h.Api.Reply(HttpMethod.Get, "/api/PatientAddress/7", new { patientAddressId = 7, patientId = 12, city = "Springfield", rowVersion = "AAE=" });
        int sent = 0;
        // DataSent fires once per request, so two Gets give two.
        h.Activity.DataSent += () => sent++;

        var first = await Repo.Get(7);
        // The token is changed between the calls. The second request carries token-2, so the token
        // is read per request, not at construction.
        h.Tokens.Token = "token-2";
        await Repo.Get(7);

        Assert.True(first.Success);
        Assert.Equal(HttpStatusCode.OK, first.StatusCode);
        Assert.Equal("Springfield", first.Result.City);
        Assert.Equal(7, first.Result.UniqueNumber);
        Assert.False(first.Result.Dirty);
        Assert.Equal(new[] { "Bearer token-1", "Bearer token-2" }, h.Api.Requests.Select(r => r.Authorization));
        Assert.Equal(2, sent);
    }

    [Fact]
    public async Task Save_puts_a_stored_entity_and_posts_a_new_one()
    {
        h.Api.Reply(HttpMethod.Put, "/api/PatientAddress", new { patientAddressId = 7, city = "Shelbyville" });
        h.Api.Reply(HttpMethod.Post, "/api/PatientAddress", new { patientAddressId = 8, city = "Ogdenville" });

        // With PatientAddressId set, Save uses PUT. The model with no id goes by POST.
        var stored = new PatientAddressModel { PatientAddressId = 7, City = "Shelbyville" };
        var added = new PatientAddressModel { City = "Ogdenville" };
        var put = await Repo.Save(stored);
        var post = await Repo.Save(added);

        Assert.Equal(HttpMethod.Put, h.Api.Requests[0].Method);
        Assert.Contains("\"city\":\"Shelbyville\"", h.Api.Requests[0].Body);
        Assert.Equal(HttpMethod.Post, h.Api.Requests[1].Method);
        Assert.Equal(7, put.Result.PatientAddressId);
        Assert.Equal(8, post.Result.PatientAddressId);
        Assert.False(post.Result.Dirty);
    }

    [Fact]
    public async Task Delete_sends_the_id_and_succeeds_on_an_empty_reply()
    {
        // The reply is a status code with no body, yet the result is still non-null.
        h.Api.Reply(HttpMethod.Delete, "/api/PatientAddress/7", HttpStatusCode.OK);

        var res = await Repo.Delete(7);

        Assert.True(res.Success);
        Assert.NotNull(res.Result);
        Assert.Equal(1, h.Api.Count(HttpMethod.Delete, "/api/PatientAddress/7"));
    }

    [Fact]
    public async Task Paged_search_sends_criteria_and_page_in_the_query_and_reads_the_rows()
    {
        // Criteria and paging travel in the query string of a GET, not in a body.
        var args = new PatientAddressSearchArgsModel { PatientId = 12, Page = 2, PageSize = 25 };
        h.Api.Reply(HttpMethod.Get, "/api/PatientAddress",
            new[] { new { patientAddressId = 31, city = "Capital City" }, new { patientAddressId = 32, city = "Cypress Creek" } });

        var res = await Repo.Get(args);

        var query = h.Api.Requests.Single().PathAndQuery;
        Assert.StartsWith("/api/PatientAddress?", query);
        Assert.Contains("PatientId=12", query);
        Assert.Contains("Page=2", query);
        Assert.Contains("PageSize=25", query);
        Assert.True(res.Success);
        Assert.Equal(new[] { "Capital City", "Cypress Creek" }, res.Result.Select(a => a.City));
        Assert.All(res.Result, a => Assert.False(a.Dirty));
    }
}
