// Plain stand-in for the report renderer's viewer control (Microsoft.Reporting.WebForms): holds the
// local report that the print calls fill and render.
namespace Microsoft.Reporting.WebForms
{
    public class ReportViewer
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
        }

        public LocalReport LocalReport { get; private set; }

        public bool Visible { get; set; }
    }
}
