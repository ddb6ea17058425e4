namespace RequisitionsManagement.Reports
{
    public partial class AdminAnalytics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager scriptManager;

        protected global::System.Web.UI.WebControls.TextBox ErrorMsg;

        protected global::System.Web.UI.WebControls.DropDownList ReportList;

        protected global::Microsoft.Reporting.WebForms.ReportViewer ReportViewer1;
    }
}
