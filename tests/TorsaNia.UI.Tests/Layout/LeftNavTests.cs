using Bunit;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Shared;
using Xunit;

namespace TorsaNia.UI.Tests.Layout
{
    /// <summary>
    /// The main layout's navigation as the signed-in user's preferences and account shape it,
    /// loaded through the UI's preference and current-user repositories.
    /// </summary>
    public class LeftNavTests : UiTestContext
    {
        public LeftNavTests()
        {
            // paEnableTasks arrives as the string "True". Tasks must still appear, so a string
            // value has to count as true.
            Api.Answer("pref/GetMany/PatientDemoView", """
                { "patientDemoView": true, "paEnableTasks": "True", "paEnableAppointments": true,
                  "paEnableSecureMessages": false, "lookupEditorView": false, "lockManagerView": true }
                """);
            // Other preference sets the nav asks for come back empty.
            Api.Answer("pref/GetMany/", "{}");
            Api.Answer("currentuser", """{ "fullDisplayName": "Clinic Administrator", "isAdministrator": true }""");
        }

        /// <summary>
        /// Hidden nodes are skipped, so the texts are the ones a user sees.
        /// </summary>
        private static List<string> NodeTexts(IRenderedComponent<LeftNav> nav) =>
            nav.FindAll("li:not([hidden]) > div .dxbl-treeview-item-content").Select(a => a.TextContent.Trim()).ToList();

        [Fact]
        public void ShowsTheSectionsThePreferencesAllowAndTheSignedInUser()
        {
            var nav = Render<LeftNav>();

            nav.WaitForAssertion(() => Assert.Contains("Clinic Administrator", nav.Find(".border-top .fw-bold").TextContent));
            var texts = NodeTexts(nav);
            // Order matters for the first five nodes.
            Assert.Equal(new[] { "Home", "Appointments", "Tasks", "Patient Workplace", "Admin" }, texts.Take(5));
            // paEnableSecureMessages is false.
            Assert.DoesNotContain("Secure Messages", texts);
            Assert.DoesNotContain("Client List", texts);
            Assert.DoesNotContain("Whiteboard", texts);
            // Admin shows the accounts for an administrator and the lock manager its preference allows.
            Assert.Contains("User Accounts", nav.Markup);
            Assert.Contains("Lock Manager", nav.Markup);
            // lookupEditorView is false, so Lookups is left out of Admin.
            Assert.DoesNotContain("Lookups", nav.Markup);
            Assert.Contains("currentuser", Api.Asked);
        }

        [Fact]
        public void NodesLeadToTheirPagesAndLogoffSignsOut()
        {
            var navigated = 0;
            // NavClicked counts clicks that navigate.
            var nav = Render<LeftNav>(p => p.Add(n => n.NavClicked, () => navigated++));
            nav.WaitForAssertion(() => Assert.Contains("Tasks", NodeTexts(nav)));

            var tasks = nav.FindAll(".dxbl-treeview-item-content").Single(a => a.TextContent.Trim() == "Tasks");
            Assert.Equal(UrlMgr.Task.List(), tasks.GetAttribute("href"));
            tasks.Click();
            Assert.Equal(1, navigated);

            nav.FindAll(".dxbl-treeview-item-content").Single(a => a.TextContent.Trim() == "Logoff").Click();
            // Logoff calls PHS.logout and does not raise NavClicked, so the count stays at 1.
            JSInterop.VerifyInvoke("PHS.logout");
            Assert.Equal(1, navigated);
        }
    }
}
