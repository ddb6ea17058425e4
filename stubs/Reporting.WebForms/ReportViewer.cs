// Plain stand-in for the report renderer's viewer control (Microsoft.Reporting.WebForms): a web
// control holding the local report that the print calls and the analytics pages fill. In a page it
// shows what Render("PDF", ...) lists (the layout's name, the parameters, each data set's rows) as
// plain HTML tables, and keeps that in its view state for the postbacks that do not fill it again.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public class ReportViewer : WebControl
    {
        public ReportViewer()
            : base(HtmlTextWriterTag.Div)
        {
            LocalReport = new LocalReport();
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>Drops the report shown: a new, empty local report.</summary>
        public void Reset()
        {
            LocalReport = new LocalReport();
            ViewState.Remove("Report");
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (LocalReport.ReportPath != null)
                ViewState["Report"] = Html();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(LocalReport.ReportPath != null ? Html() : (string)ViewState["Report"]);
        }

        private string Html()
        {
            var html = new StringBuilder("<h3>" + HttpUtility.HtmlEncode(LocalReport.Name) + "</h3>");
            foreach (var line in LocalReport.Warnings().Select(w => w.Message).Concat(LocalReport.ParameterLines))
                html.Append("<p>" + HttpUtility.HtmlEncode(line) + "</p>");
            foreach (var source in LocalReport.DataSources)
            {
                html.Append("<table border=\"1\"><caption>" + HttpUtility.HtmlEncode(source.Name) + "</caption>");
                var table = source.Value as DataTable;
                if (table != null)
                    html.Append(Row("th", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (var row in LocalReport.Rows(source))
                    html.Append(Row("td", row));
                html.Append("</table>");
            }
            return html.ToString();
        }

        private static string Row(string cell, IEnumerable<string> values)
        {
            return "<tr>" + string.Concat(values.Select(v => "<" + cell + ">" + HttpUtility.HtmlEncode(v) + "</" + cell + ">")) + "</tr>";
        }
    }
}
