/*
 * Builds the user analytics page with two report viewers side by side. Each viewer picks its
 * report independently from the same .rdlc files in the AnalyticsReports folder. On the first
 * request both dropdowns are filled with the same names and each one restores its own saved
 * choice: slot 1 for ReportList and slot 2 for ReportList2. After that, both viewers are rendered.
 * Each viewer receives two data sets filtered by the session user id, plus a UserID report
 * parameter. A dropdown change saves that slot's choice and re-renders only its viewer. All errors
 * are written to ErrorMsg, and the last one written is the one shown.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.Reporting.WebForms;
using System.IO;
using System.Data.SqlClient;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Reports
{
    public partial class Analytics : System.Web.UI.Page
    {
        /// <summary>
        /// Setup runs only on the first request. Postbacks keep the list items through view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                ReportList.Items.Clear();
                // Both lists are cleared so that together they hold exactly the files found, in
                // the same order.
                ReportList2.Items.Clear();
                try
                {
                    // populate dropdown list with report names available for report definitions
                    var ReportPath = Server.MapPath("AnalyticsReports");
                    var fileEntries = Directory.GetFiles(ReportPath, "*.rdlc");
                    foreach (string rptFile in fileEntries)
                    {
                        ReportList.Items.Add(Path.GetFileNameWithoutExtension(rptFile));
                        // Each list gets its own item for the same file. The two lists can then
                        // hold different selections.
                        ReportList2.Items.Add(Path.GetFileNameWithoutExtension(rptFile));
                    }

                }
                catch (Exception ex)
                {
                    ErrorMsg.Text = "Error reading report definitions: " + ex.Message;
                }

                ConnectionStringSettings ConnectionString;
                // Logon SQL Server 
                ConnectionString = null;
                try
                {
                    ConnectionString = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"];
                }
                catch (Exception ex){
                    ErrorMsg.Text = "Error reading SQL connection for reports: " + ex.Message;
                    // Returning here skips preference lookup and both renders.
                    return;
                }

                //Display last report option selected by user
                String UserID;
                UserID = Session["user"].ToString();

                // get user preference for Report 1
                String RptOption;
                // Slot 1 holds the preference for ReportList and ReportViewer1.
                RptOption = GetReportOption(UserID, 1, ConnectionString.ToString());
                if (RptOption == "" || ReportList.Items.FindByValue(RptOption) == null)
                    ReportList.SelectedIndex = 0;
                else
                    ReportList.SelectedValue = RptOption;
                // get user preference for Report 2
                RptOption = GetReportOption(UserID, 2, ConnectionString.ToString());
                // With no usable saved choice, the second list defaults to index 1 rather than 0,
                // so the two viewers start on different reports. For example, files A and B give A
                // on the left and B on the right.
                if (RptOption == "" || ReportList2.Items.FindByValue(RptOption) == null)
                    ReportList2.SelectedIndex = 1;
                else
                    ReportList2.SelectedValue = RptOption;
                // open and activate report viewer for AnalyticsReports
                runRptViewer1(ConnectionString.ToString());
                // The second viewer renders after the first and on its own connection. A failure
                // in either one sets its own message.
                runRptViewer2(ConnectionString.ToString());
            }

        }

        /// <summary>
        /// Fills a DataTable with the rows of eDM_AnalyticsQuery for the trimmed user id. The query
        /// passes the id as a SQL parameter rather than concatenating it into the text. The caller
        /// owns the open connection. Returns null on failure after setting ErrorMsg.
        /// </summary>
        private DataTable getData(SqlConnection conn, String UserID)
        {
            DataSet dataset1 = new DataSet();

            string sql = "";
            sql = "SELECT * from eDM_AnalyticsQuery where USERID=@USERID";
            DataTable dt = null;
            try
            {
                SqlDataAdapter adpt = new SqlDataAdapter(sql, conn);
                adpt.SelectCommand.Parameters.AddWithValue("@USERID", UserID.Trim());
                adpt.Fill(dataset1);
                // Only the first result set of the query is used.
                dt = dataset1.Tables[0];
            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error generating report data: " + ex.Message;
            }
            return dt;
        }

        /// <summary>
        /// Same as getData, but it reads eDM_AnalyticsTotals for the same user.
        /// </summary>
        private DataTable getData2(SqlConnection conn, String UserID)
        {
            DataSet dataset1 = new DataSet();

            string sql = "";
            sql = "select * from eDM_AnalyticsTotals where USERID=@USERID";
            DataTable dt = null;
            try
            {
                SqlDataAdapter adpt = new SqlDataAdapter(sql, conn);
                adpt.SelectCommand.Parameters.AddWithValue("@USERID", UserID.Trim());
                adpt.Fill(dataset1);
                dt = dataset1.Tables[0];
            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error generating report data: " + ex.Message;
            }
            return dt;
        }

        /// <summary>
        /// Renders the report selected in ReportList into ReportViewer1. It sets the UserID report
        /// parameter, then binds the two tables as "DataSet1" and "DataSet2" over one shared open
        /// connection. These names must match the parameter and data sets declared in the .rdlc.
        /// </summary>
        private void runRptViewer1(String connectionString)
        {
            // open and activate report viewer for AnalyticsReports
            // get report data
            String UserID;
            UserID = Session["user"].ToString();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    // Reset clears the previous report definition and parameters so that a
                    // different .rdlc can be loaded.
                    ReportViewer1.Reset();
                    ReportViewer1.LocalReport.ReportPath = Server.MapPath("AnalyticsReports/" + ReportList.SelectedItem.Text + ".rdlc");
                    ReportParameter[] reportparams1 = new ReportParameter[1];

                    reportparams1[0] = new ReportParameter("UserID", UserID);
                    // Parameters are set after the definition path, because they apply to the
                    // report that is currently loaded.
                    ReportViewer1.LocalReport.SetParameters(reportparams1);
                    ReportDataSource datasource1 =
                    new ReportDataSource("DataSet1", (DataTable)getData(conn, UserID));
                    ReportDataSource datasource2 =
                       new ReportDataSource("DataSet2", (DataTable)getData2(conn, UserID));
                    // Clearing before adding stops sources from a previous render from remaining
                    // alongside the new ones.
                    ReportViewer1.LocalReport.DataSources.Clear();
                    ReportViewer1.LocalReport.DataSources.Add(datasource1);
                    ReportViewer1.LocalReport.DataSources.Add(datasource2);
                    ReportViewer1.DataBind();
                    ReportViewer1.LocalReport.Refresh();
                }

            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error generating report 1: " + ex.Message;
            }
        }

        /// <summary>
        /// Mirror of runRptViewer1 for ReportList2 and ReportViewer2. It uses the same two queries
        /// and parameter, but its own error text.
        /// </summary>
        private void runRptViewer2(String connectionString)
        {
            // open and activate report viewer for AnalyticsReports
            // get report data
            String UserID;
            UserID = Session["user"].ToString();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    ReportViewer2.Reset();
                    ReportViewer2.LocalReport.ReportPath = Server.MapPath("AnalyticsReports/" + ReportList2.SelectedItem.Text + ".rdlc");
                    ReportParameter[] reportparams1 = new ReportParameter[1];

                    reportparams1[0] = new ReportParameter("UserID", UserID);
                    ReportViewer2.LocalReport.SetParameters(reportparams1);
                    ReportDataSource datasource1 =
                    new ReportDataSource("DataSet1", (DataTable)getData(conn, UserID));
                    ReportDataSource datasource2 =
                       new ReportDataSource("DataSet2", (DataTable)getData2(conn, UserID));
                    ReportViewer2.LocalReport.DataSources.Clear();
                    ReportViewer2.LocalReport.DataSources.Add(datasource1);
                    ReportViewer2.LocalReport.DataSources.Add(datasource2);
                    ReportViewer2.DataBind();
                    ReportViewer2.LocalReport.Refresh();
                }

            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error generating report 2: " + ex.Message;
            }
        }
        /// <summary>
        /// Stores a user's report name for one viewer slot through eDM_User_SetAnalyticsOptions.
        /// The id is sent as Char(15) and the name as VarChar(100), both trimmed. The affected-row
        /// count is discarded.
        /// </summary>
        private void SaveReportOption(string userid, int ViewerControlNo, String ItemSelected, String connectionString)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = "eDM_User_SetAnalyticsOptions";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@USERID", System.Data.SqlDbType.Char, 15));
                    cmd.Parameters["@USERID"].Value = userid.Trim();
                    cmd.Parameters.Add(new SqlParameter("@ReportViewer", System.Data.SqlDbType.SmallInt));
                    cmd.Parameters["@ReportViewer"].Value = ViewerControlNo;
                    cmd.Parameters.Add(new SqlParameter("@ReportViewerOption", System.Data.SqlDbType.VarChar, 100));
                    cmd.Parameters["@ReportViewerOption"].Value = ItemSelected.Trim();
                    cmd.Connection = conn;
                    conn.Open();
                    int rowsins = (int)cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error saving report option: " + ex.Message;
            }            
        }

        /// <summary>
        /// Reads a user's saved report name for one slot from the output parameter of
        /// eDM_User_GetAnalyticsOptions. Returns "" on failure.
        /// </summary>
        private String GetReportOption(string userid, int ViewerControlNo, String connectionString)
        {
            String Result = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlDataAdapter dataadapter = new SqlDataAdapter("eDM_User_GetAnalyticsOptions", conn);
                    dataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                    dataadapter.SelectCommand.Parameters.Add(new SqlParameter("@USERID", System.Data.SqlDbType.Char, 15));
                    dataadapter.SelectCommand.Parameters["@USERID"].Value = userid.Trim();
                    dataadapter.SelectCommand.Parameters.Add(new SqlParameter("@ReportViewer", System.Data.SqlDbType.SmallInt));
                    dataadapter.SelectCommand.Parameters["@ReportViewer"].Value = ViewerControlNo;
                    dataadapter.SelectCommand.Parameters.Add(new SqlParameter("@ReportViewerOption", System.Data.SqlDbType.VarChar, 100));
                    dataadapter.SelectCommand.Parameters["@ReportViewerOption"].Direction = ParameterDirection.Output;
                    DataSet ds = new DataSet();
                    dataadapter.Fill(ds);
                    // Index 2 is the output parameter added last. DBNull becomes "" through
                    // ToString, which triggers the caller's fallback.
                    Result = dataadapter.SelectCommand.Parameters[2].Value.ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error reading report option: " + ex.Message;
            }
            return Result;
        }

        /// <summary>
        /// Saves slot 1 and then re-renders only the first viewer. A failed save does not stop the
        /// render.
        /// </summary>
        protected void ReportList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Logon SQL Server 
            ConnectionStringSettings ConnectionString;
            ConnectionString = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"];

            // User selected new report, so update current report and user option register
            SaveReportOption(Session["user"].ToString(), 1, ReportList.SelectedItem.Text, ConnectionString.ToString());
            // open and activate report viewer for AnalyticsReports
            runRptViewer1(ConnectionString.ToString());

        }

        /// <summary>
        /// Same flow for the second list, using slot 2 and ReportViewer2.
        /// </summary>
        protected void ReportList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Logon SQL Server 
            ConnectionStringSettings ConnectionString;
            ConnectionString = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"];

            // User selected new report, so update current report and user option register
            SaveReportOption(Session["user"].ToString(), 2, ReportList2.SelectedItem.Text, ConnectionString.ToString());
            // open and activate report viewer for AnalyticsReports
            runRptViewer2(ConnectionString.ToString());

        }
    }
}
