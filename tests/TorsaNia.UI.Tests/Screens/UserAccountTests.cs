/*
 * Renders the account maintenance page with bUnit over canned Web API replies. Api.Answer sets the
 * body for a path, Render builds the component and WaitForAssertion retries until the page's
 * asynchronous loads have rendered. Api.Asked records the paths the page requested. The second
 * class opens the EPCS dialog through the registered IDialogSvc inside a CascadingBlazoredModal
 * host.
 */
using Blazored.Modal;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Admin.Accounts;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// Accounts: the account maintenance page lists the active users from the Web API; a
    /// provider picked from it may be authorized for EPCS when the preference allows.
    /// </summary>
    public class UserAccountTests : ScreenTestContext
    {
        [Fact]
        public void ListsTheActiveUsersAndOffersEpcsForAPickedProvider()
        {
            Api.Answer("lookup/Division", "[]");
            // With this preference true, picking a provider is what should enable the EPCS button.
            Api.Answer("pref/GetMany/AuthorizeEPCS", """{ "authorizeEPCS": true }""");
            // There are two active users, a provider and a non-provider, so the table should show
            // two rows.
            Api.Answer("DravivelUserView", """
                [ { "dravivelUserId": 5, "userName": "drsmith", "lastName": "Smith", "isProvider": true, "active": true },
                  { "dravivelUserId": 6, "userName": "nurse", "lastName": "Jones", "isProvider": false, "active": true } ]
                """);
            // This is the detail for user 5, which the page should request once that row is
            // clicked.
            Api.Answer("DravivelUser/5", """{ "dravivelUserId": 5, "userName": "drsmith", "isProvider": true }""");

            var page = Render<UserAccountMaint>();
            page.WaitForAssertion(() => Assert.Equal(2, page.FindAll("tbody tr").Count));
            // This is a function rather than a captured element, so each call finds the button in
            // the latest render.
            var epcs = () => page.FindAll("button").Single(b => b.TextContent.Contains("EPCS"));
            // Before any row is picked, the EPCS button starts out disabled.
            Assert.True(epcs().HasAttribute("disabled"));

            page.FindAll("tbody tr").Single(r => r.TextContent.Contains("drsmith")).Click();

            // The button is enabled only after the picked user's detail has loaded, so the test
            // waits for it.
            page.WaitForAssertion(() => Assert.False(epcs().HasAttribute("disabled")));
            Assert.Contains("DravivelUser/5", Api.Asked);
        }
    }

    /// <summary>Accounts: the EPCS dialog a picked provider opens offers the users who may confirm.</summary>
    public class EpcsAuthDlgTests : EditScreenTestContext
    {
        [Fact]
        public void OffersTheConfirmingUsers()
        {
            Services.AddScoped<IDialogSvc, DialogSvc>();
            Api.Answer("currentuser", """{ "dravivelUserId": 1, "firstName": "Clinic", "lastName": "Administrator" }""");
            Api.Answer("EPCSSetup/Confirmers", """[ { "dravivelUserId": 3, "displayName": "Nightingale, Flo" } ]""");

            var host = Render<CascadingBlazoredModal>();
            // The task ShowDlg returns is discarded. The test checks the rendered markup instead.
            _ = host.InvokeAsync(() => Services.GetRequiredService<IDialogSvc>().ShowDlg<EPCSAuthDlg>("Authorize EPCS",
                new Dictionary<string, object> { { nameof(EPCSAuthDlg.TargetUserId), 5 }, { nameof(EPCSAuthDlg.IsAuthorize), true } }, ModalDlgSizes.Large));

            host.WaitForAssertion(() => Assert.Contains("Nightingale, Flo", host.Markup));
            // The prompt is built from the first and last name in the currentuser reply.
            Assert.Contains("Clinic Administrator please verify your Identity", host.Markup);
        }
    }
}
