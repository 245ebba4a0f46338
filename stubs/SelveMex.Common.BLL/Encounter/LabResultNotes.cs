// Stand-in for the framework's lab result helpers: a new result for a lab, and the result written out as chart note HTML.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace SelveMex.Common.BLL.Encounter
{
    /// <summary>How a lab result is written into a note (kept serialized in the LabResultsTemplate preference).</summary>
    [Serializable]
    public class LabResultTemplate
    {
    }

    public static class LabResultHelper
    {
        /// <summary>A new, unsaved result of the lab, dated now.</summary>
        public static LabResultBLL CreateLabResultFromTemplate(LabBLL lab, DateTime now, IEntityFactory entityFactory, IEntityFinder finder)
        {
            LabResultBLL result = entityFactory.Create<LabResultBLL>();
            result.LabId = lab.LabId;
            result.ResultDate = now;
            result.PublishedToPortal = false;
            return result;
        }
    }

    public static class LabResultNoteGenerator
    {
        /// <summary>The lab, the result's date, status and note, and a table of the details given.</summary>
        public static string Generate(LabResultBLL result, List<LabResultDetailBLL> details, LabResultTemplate template, LabBLL lab)
        {
            var html = new StringBuilder();
            html.Append("<div class=\"LabResult\"><b>").Append(Encode(lab?.Description)).Append("</b>");
            if (result.ResultDate.HasValue)
                html.Append(" ").Append(Encode(result.ResultDate.Value.ToString("MM/dd/yyyy hh:mm tt")));
            if (!string.IsNullOrEmpty(result.LabResultStatus))
                html.Append(" (").Append(Encode(result.LabResultStatus)).Append(")");
            html.Append("<table><tr><th>Test</th><th>Result</th><th>Units</th><th>Range</th><th>Flag</th></tr>");
            foreach (LabResultDetailBLL d in details)
                html.Append("<tr><td>").Append(Encode(d.Name)).Append("</td><td>").Append(Encode(d.ObservationValue))
                    .Append("</td><td>").Append(Encode(d.Units)).Append("</td><td>").Append(Encode(d.ReferencesRange))
                    .Append("</td><td>").Append(Encode(d.AbnormalFlag)).Append("</td></tr>");
            html.Append("</table>");
            if (!string.IsNullOrEmpty(result.OrderNote))
                html.Append("<div>").Append(Encode(result.OrderNote)).Append("</div>");
            return html.Append("</div>").ToString();
        }

        private static string Encode(string s) => WebUtility.HtmlEncode(s ?? "");
    }
}
