// Plain stand-in for the report renderer's local report: it does not read the layout (.rdlc)
// beyond checking it exists; Render("PDF", ...) gives a plain PDF that lists the layout's name, the
// parameters and every row of every data set, one line a row, a row wider than the page carried on to
// the next lines (ReportViewer shows the same in a page).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WebForms
{
    public class LocalReport
    {
        /// <summary>The PDF's bytes: its text in the font's WinAnsiEncoding (Windows-1252, Mono's I18N.West), so "£" prints.</summary>
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new List<ReportDataSource>();
        }

        public string ReportPath { get; set; }

        public bool EnableExternalImages { get; set; }

        public IList<ReportDataSource> DataSources { get; private set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
            {
                _parameters.RemoveAll(x => x.Name == p.Name);
                _parameters.Add(p);
            }
        }

        public void Refresh()
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("The stand-in renders PDF only, not " + format);
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = Warnings().ToArray();

            var lines = new List<string> { Name };
            lines.AddRange(ParameterLines);
            foreach (var source in DataSources)
            {
                lines.Add(source.Name);
                lines.AddRange(Rows(source).Select(r => string.Join(" | ", r.Where(v => v != string.Empty))));
            }
            return Pdf(lines);
        }

        /// <summary>The layout's file name.</summary>
        internal string Name
        {
            get { return Path.GetFileName((ReportPath ?? string.Empty).Replace('\\', '/')); }
        }

        /// <summary>The parameters, "name: value" each.</summary>
        internal IEnumerable<string> ParameterLines
        {
            get { return _parameters.Select(p => p.Name + ": " + p.Value); }
        }

        internal IEnumerable<Warning> Warnings()
        {
            if (ReportPath == null || !File.Exists(ReportPath.Replace('\\', Path.DirectorySeparatorChar)))
                yield return new Warning { Message = "Report layout not found: " + ReportPath };
        }

        /// <summary>A data set's rows (a DataTable's), each row's values trimmed.</summary>
        internal static IEnumerable<string[]> Rows(ReportDataSource source)
        {
            var table = source.Value as DataTable;
            if (table == null) yield break;
            foreach (DataRow row in table.Rows)
                yield return table.Columns.Cast<DataColumn>().Select(c => Convert.ToString(row[c]).Trim()).ToArray();
        }

        /// <summary>
        /// The characters of a line: with the " |" of a broken one, 85 of 9 pt Helvetica fit between
        /// the margins (515 points, at most 6 points a character).
        /// </summary>
        private const int Width = 83;

        /// <summary>
        /// A line wider than the page carried on to the next lines, broken at its " | " separators
        /// (the broken line ends in " |"); a value wider than a line is broken within it.
        /// </summary>
        private static IEnumerable<string> Wrap(string line)
        {
            var current = string.Empty;
            foreach (var value in line.Split(new[] { " | " }, StringSplitOptions.None))
            {
                if (current.Length > 0 && current.Length + 3 + value.Length <= Width)
                {
                    current += " | " + value;
                    continue;
                }
                if (current.Length > 0)
                    yield return current + " |";
                current = value;
                for (; current.Length > Width; current = current.Substring(Width))
                    yield return current.Substring(0, Width);
            }
            yield return current;
        }

        /// <summary>One page a 60 lines, Helvetica 9 pt.</summary>
        private static byte[] Pdf(List<string> lines)
        {
            lines = lines.SelectMany(Wrap).ToList();
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(lines.Count, 1); i += 60)
                pages.Add(lines.Skip(i).Take(60).ToList());
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
                foreach (var line in page)
                    content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
                content.Append("ET");
                objects.Add("<< /Length " + Ansi.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count) + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Ansi.GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = Ansi.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets)
                pdf.Append(o.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Ansi.GetBytes(pdf.ToString());
        }
    }
}
