/*
 * Compares two sanitizers taken from the same container. The general one strips event handlers,
 * scripts, the chart editor's attributes and data-URL images. The chart-note one keeps the chart
 * attributes and data images but still drops contenteditable and scripts.
 */
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Util.Html;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// 006's Sanitizer as 003 binds it: the general one (messages, titles) and the chart note's, which
    /// allows the markup of chart parts and embedded images.
    /// </summary>
    public class SanitizerTests
    {
        /// <summary>
        /// Each test asks this instance for the sanitizer registered under the interface it checks.
        /// </summary>
        private readonly Clinic clinic = new Clinic();

        [Fact]
        public void General_KeepsFormattingAndRemovesScriptsAndEventHandlers()
        {
            string html = clinic.Get<ISanitizer>().Sanitize("<b onclick=\"steal()\">Bold</b><script>steal()</script>");

            // The exact-match check shows that both the onclick attribute and the whole script
            // element, text included, are removed.
            Assert.Equal("<b>Bold</b>", html);
        }

        [Fact]
        public void General_RemovesChartAttributesAndDataImages()
        {
            string html = clinic.Get<ISanitizer>().Sanitize("<div canEdit=\"true\" associatetag=\"EntryAreaBeforeTag\"><img src=\"data:image/png;base64,iVBORw0KGgo=\"></div>");

            // The attribute is checked in lower case because the output may change the case of
            // attribute names. The chart-note test checks it the same way.
            Assert.DoesNotContain("canedit", html.ToLowerInvariant());
            Assert.DoesNotContain("associatetag", html);
            Assert.DoesNotContain("data:", html);
        }

        [Fact]
        public void ChartNote_KeepsChartAttributesAndDataImagesButNotContentEditableOrScripts()
        {
            string html = clinic.Get<IChartNoteSanitizer>().Sanitize(
                "<div canEdit=\"true\" associatetag=\"EntryAreaBeforeTag\" contenteditable=\"true\"><img src=\"data:image/png;base64,iVBORw0KGgo=\"><script>steal()</script></div>");

            Assert.Contains("associatetag=\"EntryAreaBeforeTag\"", html);
            Assert.Contains("canedit=\"true\"", html.ToLowerInvariant());
            // The data URL must survive unchanged inside src.
            Assert.Contains("src=\"data:image/png;base64,iVBORw0KGgo=\"", html);
            Assert.DoesNotContain("contenteditable", html);
            Assert.DoesNotContain("script", html);
        }
    }
}
