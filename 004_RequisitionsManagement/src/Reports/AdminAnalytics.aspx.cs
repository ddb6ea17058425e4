/*
 * Builds an admin analytics page that shows one local report chosen from the .rdlc files in the
 * AnalyticsAdminReports folder. On the first request it fills the dropdown, reads the
 * DYNAMICSConnectionString setting, restores the user's last choice from preference slot 1 and
 * renders that report into ReportViewer1. When the user changes the selection, the choice is saved
 * through a stored procedure and the viewer is rendered again. The signed-in id comes from
 * Session["user"]. Errors are caught and written to the ErrorMsg text box, so a later failure
 * replaces an earlier message.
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
    public partial class AdminAnalytics : System.Web.UI.Page
    {
        /// <summary>
        /// Setup runs only on the first request. On postbacks the list keeps its items through view
        /// state, and the change handler re-renders the report.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                // Clearing first means the list holds only the report files found on this request.
                ReportList.Items.Clear();
                try
                {
                    // populate dropdown list with report names available for report definitions
                    var ReportPath = Server.MapPath("AnalyticsAdminReports");
                    // Each "Name.rdlc" becomes an item whose text and value are both "Name". This
                    // is why a saved preference can be matched against item values.
                    var fileEntries = Directory.GetFiles(ReportPath, "*.rdlc");
                    foreach (string rptFile in fileEntries)
                    {
                        ReportList.Items.Add(Path.GetFileNameWithoutExtension(rptFile));
                    }

                }
                catch (Exception ex)
                {
                    // If the folder cannot be read, the list stays empty and setup carries on.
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
                    // Returning here skips preference lookup and rendering, leaving only the error
                    // message on the page.
                    return;
                }

                //Display last report option selected by user
                String UserID;
                // The session user id is the key for the stored report preference.
                UserID = Session["user"].ToString();

                // get user preference for Report 1
                String RptOption;
                // Slot 1 is this page's only viewer. An empty string means nothing is saved or the
                // lookup failed.
                RptOption = GetReportOption(UserID, 1, ConnectionString.ToString());
                // Falls back to the first file when nothing is saved or the saved name no longer
                // matches a file. For example, a saved "Old" with no Old.rdlc on disk selects item
                // 0.
                if (RptOption == "" || ReportList.Items.FindByValue(RptOption) == null)
                    ReportList.SelectedIndex = 0;
                else
                    ReportList.SelectedValue = RptOption;
                // open and activate report viewer for AnalyticsReports
                runRptViewer1(ConnectionString.ToString());
            }

        }

        /// <summary>
        /// Fills a DataTable from the whole eDM_AnalyticsTotals table, with no filter by user. The
        /// caller owns the already opened connection. On failure it returns null and sets ErrorMsg.
        /// </summary>
        private DataTable getData(SqlConnection conn, String UserID)
        {
            DataSet dataset1 = new DataSet();

            string sql = "";
            sql = "select * from eDM_AnalyticsTotals";
            DataTable dt = null;
            try
            {
                SqlDataAdapter adpt = new SqlDataAdapter(sql, conn);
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
        /// Same pattern as getData, reading the whole eDM_AnalyticsQuery table.
        /// </summary>
        private DataTable getData2(SqlConnection conn, String UserID)
        {
            DataSet dataset1 = new DataSet();

            string sql = "";
            sql = "SELECT * from eDM_AnalyticsQuery";
            DataTable dt = null;
            try
            {
                SqlDataAdapter adpt = new SqlDataAdapter(sql, conn);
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
        /// Loads the .rdlc named by the selected dropdown text, binds getData's table as "DataSet1"
        /// and refreshes the viewer. The data set name must match the one declared inside the
        /// report definition.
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
                    // Reset drops the previously loaded definition so that switching to another
                    // .rdlc takes effect.
                    ReportViewer1.Reset();
                    ReportViewer1.LocalReport.ReportPath = Server.MapPath("AnalyticsAdminReports/" + ReportList.SelectedItem.Text + ".rdlc");
                    ReportDataSource datasource1 =
                    new ReportDataSource("DataSet1", (DataTable)getData(conn, UserID));
                    // Clearing before adding keeps a repeat render from holding the previous data
                    // source.
                    ReportViewer1.LocalReport.DataSources.Clear();
                    ReportViewer1.LocalReport.DataSources.Add(datasource1);
                    ReportViewer1.DataBind();
                    ReportViewer1.LocalReport.Refresh();
                }

            }
            catch (Exception ex)
            {
                ErrorMsg.Text = "Error generating admin report: " + ex.Message;
            }
        }
        /// <summary>
        /// Stores the chosen report name for one user and viewer slot through
        /// eDM_User_SetAnalyticsOptions. The id is sent as Char(15) and the name as VarChar(100),
        /// both trimmed. The affected-row count is not used.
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
        /// Reads the saved report name for a user and slot through eDM_User_GetAnalyticsOptions.
        /// The name comes back in the third parameter, an output parameter. Returns "" when the
        /// lookup fails.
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
                    // Parameters[2] is the output parameter added last. A DBNull value turns into
                    // "" through ToString.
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
        /// Saves the new choice before rendering. Because SaveReportOption catches its own errors,
        /// the report still renders when the save fails.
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

    }
}
