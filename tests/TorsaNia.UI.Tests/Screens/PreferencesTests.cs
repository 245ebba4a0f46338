/*
 * Renders Preferences for a user the API marks as an administrator, ticks its checkbox and reads
 * the result off the LayoutConfigSvc the page shares through the test's services.
 */
using Bunit;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Pages.Admin;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>Preferences: an administrator turns on the layout config mode the grids read.</summary>
    public class PreferencesTests : ScreenTestContext
    {
        [Fact]
        public void AnAdministratorTurnsOnLayoutConfigMode()
        {
            Api.Answer("currentuser", """{ "dravivelUserId": 1, "userName": "admin", "isAdministrator": true }""");

            var page = Render<Preferences>();
            page.WaitForAssertion(() => Assert.Contains("Enable Layout Config Mode", page.Markup));
            page.Find("input[type=checkbox]").Change(true);

            // Read without a wait: the flag is expected to be set by the time Change returns.
            Assert.True(Services.GetService<LayoutConfigSvc>().IsConfigMode);
        }
    }
}
