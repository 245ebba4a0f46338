/*
 * Renders DockingWindow over a DockingSvc that the test shares through DI, adds two pages to it,
 * and checks the tab names, the selection and page removal both in the markup and in the service's
 * state.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Pages.ImageIndexing;
using TorsaNia.UI.Shared;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>The dock beside the pages: each docked page has a tab with its name that selects and closes it.</summary>
    public class DockingWindowTests : EditScreenTestContext
    {
        /// <summary>
        /// The same instance is registered below, so the test reads the state the component
        /// changes.
        /// </summary>
        private readonly DockingSvc dock = new DockingSvc();

        public DockingWindowTests() => Services.AddScoped(_ => dock);

        /// <summary>
        /// Each page shows DockedImageViewer with a one-byte PDF payload, which is enough to build
        /// a tab.
        /// </summary>
        private DockedPageSettings Page(string name) => new DockedPageSettings(name, typeof(DockedImageViewer),
            new Dictionary<string, object> { { "FileName", name + ".pdf" }, { "MimeType", "application/pdf" }, { "ImageData", new byte[] { 1 } } });

        [Fact]
        public async Task ADockedPagesTabShowsItsNameSelectsItAndItsCloseRemovesIt()
        {
            var window = Render<DockingWindow>();
            await window.InvokeAsync(() => dock.AddPage(Page("Patients by Last Name")));
            await window.InvokeAsync(() => dock.AddPage(Page("Patient Summary")));

            var tabs = window.FindAll(".dock-tabs .nav-link");
            Assert.Equal(new[] { "Patients by Last Name", "Patient Summary" }, tabs.Select(t => t.TextContent.Trim()));
            // After two additions the selected tab is index 1, the page added last.
            Assert.Equal(1, dock.SelectedTab);
            await tabs[0].ClickAsync(new());
            Assert.Equal(0, dock.SelectedTab);

            // Closing the first tab leaves only Patient Summary.
            await window.FindAll("[aria-label=remove-page-button]")[0].ClickAsync(new());
            Assert.Equal("Patient Summary", window.Find(".dock-tabs .nav-link").TextContent.Trim());
            await window.Find("[aria-label=remove-page-button]").ClickAsync(new());
            Assert.Empty(dock.DockedPages);
            // Once no pages are left, the tab strip is not rendered.
            Assert.Empty(window.FindAll(".dock-tabs"));
        }
    }
}
