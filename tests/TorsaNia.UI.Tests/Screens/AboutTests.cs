/*
 * Renders the About page against canned replies and checks that the API version shows, and that
 * the user's full name shows after User Information is clicked.
 */
using Bunit;
using TorsaNia.UI.Pages.Settings;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>The About page shows the Web API's version and the signed-in user.</summary>
    public class AboutTests : ScreenTestContext
    {
        [Fact]
        public void ShowsTheApiVersionAndTheSignedInUser()
        {
            Api.Answer("about", """{ "apiVersion": "4.2.0.0" }""");
            Api.Answer("currentuser", """{ "userName": "admin", "fullDisplayName": "Clinic Administrator" }""");

            var about = Render<About>();

            // The version arrives from an awaited request, so the test waits for it.
            about.WaitForAssertion(() => Assert.Contains("4.2.0.0", about.Markup));
            about.FindAll("button").Single(b => b.TextContent.Trim() == "User Information").Click();
            Assert.Contains("Clinic Administrator", about.Markup);
        }
    }
}
