/*
 * Wraps the Ganss.Xss HtmlSanitizer behind the general and chart-note sanitizer interfaces.
 * Sanitize passes the HTML to whichever HtmlSanitizer the instance was built with.
 * InitForGeneralUse uses the library's default settings. InitForCharting widens them with the
 * chart attributes, the data scheme and one extra tag.
 */
using Ganss.Xss;
using SelveMex.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Encounter.Charting;

namespace TorsaNia.Common.BLL.Util.Html
{
    public class Sanitizer : IChartNoteSanitizer, ISanitizer
    {
        private readonly IHtmlSanitizer htmlSanitizer;

        public Sanitizer(IHtmlSanitizer htmlSanitizer)
        {
            // A null sanitizer falls back to a default-configured HtmlSanitizer.
            this.htmlSanitizer = htmlSanitizer ?? new HtmlSanitizer();
        }

        public string Sanitize(string html)
        {
            return htmlSanitizer.Sanitize(html);
        }

        /// <summary>
        /// Use extreme caution if allowing new attributes - inline css is an XSS hole.
        /// Should be consistant with Util.Sanitizer.ts in App.
        /// </summary>
        public static Sanitizer InitForGeneralUse()
        {
            return new Sanitizer(new HtmlSanitizer());
        }

        public static Sanitizer InitForCharting()
        {
            var sanitizer = new HtmlSanitizer();
            sanitizer.AllowedAttributes.Add("class");
            sanitizer.AllowedAttributes.Add("Id");
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.IsForm);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Src);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.CanEdit);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.ContentEditable);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Unselectable);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.ChartImage);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.FormObjectImage);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Cmd);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Arg);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Arg2);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Visible);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Class);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.Locked);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.LockedBy);
            sanitizer.AllowedAttributes.Add(ChartAttributeNames.AssoicateTag);
            // Permits URLs using the data scheme in attributes the sanitizer checks as URLs.
            sanitizer.AllowedSchemes.Add("data");
            // Keeps transcriptionnotes elements, which the default tag list would strip.
            sanitizer.AllowedTags.Add("transcriptionnotes");
            // Removes the ContentEditable attribute added above, so charting output does not keep
            // it.
            sanitizer.AllowedAttributes.Remove(ChartAttributeNames.ContentEditable);
            return new Sanitizer(sanitizer);
        }
    }
}
