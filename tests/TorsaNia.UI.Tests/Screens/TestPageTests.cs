/*
 * Opens the Clipboard drop-down on the DropButton page twice. Picking Copy names it in the page's
 * bold text, and picking Paste Special afterwards leaves Copy there.
 */
using Bunit;
using TorsaNia.UI.Pages.Test;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>The /test/dropbutton page names the leaf item picked from its drop-down.</summary>
    public class TestPageTests : ScreenTestContext
    {
        [Fact]
        public void NamesThePickedLeafItemAndIgnoresASubmenu()
        {
            var page = Render<DropButton>();
            // Each pick finds the one button whose trimmed text matches, then clicks it.
            var pick = (string text) => page.FindAll("button").Single(b => b.TextContent.Trim() == text).Click();

            pick("Clipboard");
            pick("Copy");
            Assert.Equal("Copy", page.Find("p b").TextContent);

            pick("Clipboard");
            pick("Paste Special");
            Assert.Equal("Copy", page.Find("p b").TextContent);
        }
    }
}
