// Stand-in for the framework's report renderer: a plain PDF of text lines (Helvetica, letter pages),
// which every report and label stand-in prints through.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.UI.Report
{
    public class PlainPdf
    {
        private const int LinesPerPage = 60;
        private readonly List<string> lines = new List<string>();

        public PlainPdf(string title)
        {
            lines.Add(title);
            lines.Add("");
        }

        public PlainPdf Line(string text)
        {
            lines.AddRange((text ?? "").Replace("\r\n", "\n").Split('\n'));
            return this;
        }

        /// <summary>A line "Label: value" for each field of the record that holds a value.</summary>
        public PlainPdf Record(EntityBase record)
        {
            if (record == null)
                return this;
            foreach (EntityField f in record.Map.Fields.Where(f => f.Property.DeclaringType != typeof(EntityBase)))
            {
                object value = f.Get(record);
                if (value != null && !(value is byte[]))
                    Line((f.Property.GetCustomAttribute<PropertyDescriptionAttribute>()?.Label ?? f.Property.Name) + ": " + Text(value));
            }
            return Line("");
        }

        public static string Text(object value) =>
            value is DateTime d ? (d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.InvariantCulture) : d.ToString("g", CultureInfo.InvariantCulture))
            : Convert.ToString(value, CultureInfo.InvariantCulture);

        public void Save(Stream stream)
        {
            var pages = new List<string>();
            for (int i = 0; i < Math.Max(lines.Count, 1); i += LinesPerPage)
            {
                var content = new StringBuilder("BT /F1 10 Tf 12 TL 50 750 Td\n");
                foreach (string line in lines.Skip(i).Take(LinesPerPage))
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                pages.Add(content.Append("ET").ToString());
            }

            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "\nendstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (string obj in objects)
            {
                offsets.Add(Latin1.GetByteCount(pdf.ToString()));
                pdf.Append(offsets.Count).Append(" 0 obj\n").Append(obj).Append("\nendobj\n");
            }
            int xref = Latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            byte[] bytes = Latin1.GetBytes(pdf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        private static string Escape(string text) =>
            new string(text.Select(c => c > 255 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }
}
