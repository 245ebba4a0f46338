/*
 * Tests the client list screen with a patient finder from NotCalled and canned replies for its
 * preferences, the client list search and one client's delete path. Each test calls the
 * component's Search directly on the renderer's dispatcher. The first test checks the rows are
 * ordered by name and that deleting one calls the Web API and searches again. The second checks
 * that a search without a user sends nothing.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.ClientList;
using TorsaNia.UI.Tests.Layout;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>A user's client list searched from the Web API, and a client deleted from it.</summary>
    public class ClientListTests : ScreenTestContext
    {
        public ClientListTests()
        {
            // Opening a client's chart is not part of these tests.
            Services.AddScoped(_ => NotCalled.Make<IPatientFinderSvc>());
            Api.Answer("pref/GetMany/", """{ "clientListEdit": true, "clientListDelete": true }""");
            Api.Answer("DravivelUserPatient/31", "{}");
            // The reply lists Zeta before Alpha, so the row order checked below comes from the
            // screen sorting by name.
            Api.Answer("clientlist", """
                [ { "patientId": 2, "dravivelUserPatientId": 32, "displayName": "Zeta, Ann", "canAccess": true },
                  { "patientId": 1, "dravivelUserPatientId": 31, "displayName": "Alpha, Bob", "canAccess": true } ]
                """);
        }

        [Fact]
        public async Task ListsTheUsersClientsByNameAndDeletesOneOnceConfirmed()
        {
            var list = Render<ClientList>();
            await list.InvokeAsync(() => list.Instance.Search(new ClientListViewArgsModel { DravivelUserId = 1 }));
            // Renders again after Search, which the test called itself rather than through the
            // page's UI.
            list.Render();

            list.WaitForAssertion(() => Assert.Equal(2, list.FindAll("tbody tr").Count));
            var rows = list.FindAll("tbody tr");
            Assert.Contains("Alpha, Bob", rows[0].TextContent);
            Assert.Contains("Zeta, Ann", rows[1].TextContent);

            // The first row is Alpha, Bob, whose dravivelUserPatientId of 31 matches the delete
            // path answered above.
            rows[0].QuerySelectorAll("a").Single(a => a.TextContent.Trim() == "Delete").Click();

            // The client is deleted on the Web API, and the list is asked for again.
            list.WaitForAssertion(() => Assert.Equal(2, Api.Asked.Count(p => p.StartsWith("clientlist"))));
            // Api.Asked holds the request paths, so this confirms that the delete reached the
            // row's own record.
            Assert.Contains("DravivelUserPatient/31", Api.Asked);
        }

        [Fact]
        public async Task ShowsNothingUntilAUserIsChosen()
        {
            var list = Render<ClientList>();
            // The args leave DravivelUserId unset, and no client list request is sent for them.
            await list.InvokeAsync(() => list.Instance.Search(new ClientListViewArgsModel()));

            Assert.Empty(list.FindAll("tbody tr"));
            Assert.DoesNotContain(Api.Asked, p => p.StartsWith("clientlist"));
        }
    }
}
