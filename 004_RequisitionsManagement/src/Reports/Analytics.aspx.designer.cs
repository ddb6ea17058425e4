namespace RequisitionsManagement.Reports
{
    public partial class Analytics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager scriptManager;

        protected global::System.Web.UI.WebControls.DropDownList ReportList;

        protected global::Microsoft.Reporting.WebForms.ReportViewer ReportViewer1;

        protected global::System.Web.UI.WebControls.DropDownList ReportList2;

        protected global::Microsoft.Reporting.WebForms.ReportViewer ReportViewer2;

        protected global::System.Web.UI.WebControls.TextBox ErrorMsg;
    }
}
