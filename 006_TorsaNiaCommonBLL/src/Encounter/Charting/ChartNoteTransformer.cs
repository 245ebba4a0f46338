using System;
using HtmlAgilityPack;

namespace TorsaNia.Common.BLL.Encounter.Charting
{
    /// <summary>
    /// Readies a stored chart note for the browser: links kept relative to the application ("~/...")
    /// are made to point under the application's root as the request reached it.
    /// </summary>
    public class ChartNoteTransformer
    {
        /// <summary>The note of the patient's encounter with its application links resolved under urlRoot; an empty note stays empty.</summary>
        public string Transform(int patientId, string note, string urlRoot)
        {
            if (string.IsNullOrEmpty(note) || note.IndexOf("~/", StringComparison.Ordinal) < 0)
                return note ?? "";
            var doc = new HtmlDocument();
            doc.LoadHtml(note);
            string root = (urlRoot ?? "/").TrimEnd('/') + "/";
            foreach (HtmlNode node in doc.DocumentNode.Descendants())
            {
                foreach (HtmlAttribute attribute in node.Attributes)
                {
                    if ((attribute.Name == "src" || attribute.Name == "href") && attribute.Value.StartsWith("~/", StringComparison.Ordinal))
                        attribute.Value = root + attribute.Value.Substring(2);
                }
            }
            return doc.DocumentNode.OuterHtml;
        }
    }
}
