using System.Net;
using Bunit;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using Xunit;

namespace TorsaNia.UI.Tests.Data;

/// <summary>
/// Error replies of the Web API, as RepoUtil hands them to the program's RepoErrorHandler: each
/// becomes a failed result and the message the user sees (or a sign-out).
/// </summary>
public class RepoErrorHandlerTests : TestContext
{
    private readonly RepoHarness h = new();
    private PatientAddressRepo Repo => new(h.RepoUtil);

    [Fact]
    public async Task Forbidden_and_not_found_show_the_servers_text()
    {
        // The text shown is the value field of the reply's JSON.
        h.Api.Reply(HttpMethod.Get, "/api/PatientAddress/7", HttpStatusCode.Forbidden, "{\"value\":\"You do not have access to this patient.\"}");
        h.Api.Reply(HttpMethod.Get, "/api/PatientAddress/8", HttpStatusCode.NotFound, "{\"value\":\"PatientAddress 8 was not found.\"}");

        var forbidden = await Repo.Get(7);
        var missing = await Repo.Get(8);

        Assert.False(forbidden.Success);
        Assert.Equal(HttpStatusCode.Forbidden, forbidden.StatusCode);
        Assert.Null(forbidden.Result);
        // Messages are recorded in call order. Forbidden becomes a Warning headed Access Denied;
        // not-found becomes an Error headed Not Found.
        Assert.Equal(new RecordingMessageSvc.Shown("Warning", "You do not have access to this patient.", null, "Access Denied"), h.Messages.All[0]);
        Assert.Equal(new RecordingMessageSvc.Shown("Error", "PatientAddress 8 was not found.", null, "Not Found"), h.Messages.All[1]);
    }

    [Fact]
    public async Task Not_found_can_be_silenced_by_the_caller()
    {
        var options = new RepoOptions();
        options.ErrorHandlerOptions.SuppressNotFoundErrors = true;

        // The repo's Get takes no options, so the options go through RepoUtil directly.
        var res = await h.RepoUtil.Get<PatientAddressModel>("PatientAddress/8", options);

        Assert.False(res.Success);
        Assert.Empty(h.Messages.All);
    }

    [Fact]
    public async Task Bad_request_lists_the_validation_errors_encoded()
    {
        h.Api.Reply(HttpMethod.Post, "/api/PatientAddress", HttpStatusCode.BadRequest,
            "{\"propertyErrors\":[{\"propertyName\":\"city\",\"message\":\"City <b>is</b> too long\"}],\"otherErrors\":[\"Zip is not valid\"]}");

        // The reply is fixed, so the city's length does not matter. A new model is sent by POST,
        // the route the bad request is registered for.
        var res = await Repo.Save(new PatientAddressModel { City = new string('x', 70) });

        Assert.False(res.Success);
        Assert.Equal("city", res.ErrorsModel.PropertyErrors.Single().PropertyName);
        var shown = Assert.Single(h.Messages.All);
        Assert.Equal(("Warning", "Validation"), (shown.Level, shown.Heading));
        // Messages are HTML-encoded, so markup from the server shows as text. Property errors are
        // listed before the other errors.
        Render(shown.Fragment!).MarkupMatches("<ul><li>City &lt;b&gt;is&lt;/b&gt; too long</li><li>Zip is not valid</li></ul>");
    }

    [Fact]
    public async Task Conflict_warns_unless_its_kind_is_silenced_and_keeps_the_details()
    {
        // The test expects subCode 2 to read back as EditConflictSubCode.Concurrency.
        h.Api.Reply(HttpMethod.Put, "/api/PatientAddress", HttpStatusCode.Conflict,
            "{\"subCode\":2,\"message\":\"Someone else changed this address.\",\"entityName\":\"PatientAddress\"}");
        var model = new PatientAddressModel { PatientAddressId = 7 };

        var res = await Repo.Save(model);
        var options = new RepoOptions();
        options.ErrorHandlerOptions.SuppressMessageForEditConflicts.Add(EditConflictSubCode.Concurrency);
        // The same conflict again, this time with Concurrency in the suppression set.
        var silenced = await h.RepoUtil.Put(model, "PatientAddress", options);

        Assert.Equal(EditConflictSubCode.Concurrency, res.EditConflictModel.SubCode);
        Assert.Equal(EditConflictSubCode.Concurrency, silenced.EditConflictModel.SubCode);
        // Only the first call shows a message. The silenced call still returns the conflict
        // details.
        var shown = Assert.Single(h.Messages.All);
        // The text gets "  Refresh to see changes." appended, with two spaces.
        Assert.Equal(new RecordingMessageSvc.Shown("Warning", "Someone else changed this address.  Refresh to see changes.", null, "Conflict"), shown);
    }

    [Fact]
    public async Task Unauthorized_signs_out_and_other_failures_show_a_server_error()
    {
        h.Api.Reply(HttpMethod.Get, "/api/PatientAddress/7", HttpStatusCode.Unauthorized);
        h.Api.Reply(HttpMethod.Get, "/api/PatientAddress/9", HttpStatusCode.InternalServerError);

        await Repo.Get(7);
        var failed = await Repo.Get(9);

        // Unauthorized navigates to /home/logout instead of showing a message. The only message
        // recorded is from the 500.
        Assert.Equal(("/home/logout", true), h.Navigation.Visited.Single());
        Assert.False(failed.Success);
        // The 500 reply shows a fixed "Server Error" message.
        Assert.Equal(new RecordingMessageSvc.Shown("Error", "Server Error", null, "Error"), h.Messages.All.Single());
    }
}
