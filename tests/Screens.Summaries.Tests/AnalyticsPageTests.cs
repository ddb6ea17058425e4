/*
 * Loads the analytics page through a subclass that builds the controls the page's markup would
 * declare, as both a first load and a change of report. Its constructor gives the page a request
 * for Analytics.aspx, carrying the session of a logged-in user, and then calls Page_Load. The
 * tests then read each report viewer's local data sources and the second report list. The first
 * test checks that both viewers hold only the signed-in user's own documents and totals. The
 * second checks that a report chosen for the second viewer is kept for that user alone and comes
 * back on the next load.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.Reports;
using TestSupport;
using Xunit;

namespace Screens.Summaries.Tests
{
    /// <summary>
    /// The analytics page (Reports/Analytics.aspx) on a first load and on a change of report, with
    /// the controls its markup makes, against the SQL Server stand-in (eDM_AnalyticsQuery,
    /// eDM_AnalyticsTotals, the saved report options) and the layouts of Reports/AnalyticsReports.
    /// </summary>
    [Collection("site")]
    public class AnalyticsPageTests
    {
        private readonly SqlServerStandIn _db;

        public AnalyticsPageTests(ScreensSite site)
        {
            _db = site.Server;
        }

        /// <summary>The page as its .aspx makes it: a class of its own holding the declared controls.</summary>
        private class Page : Analytics
        {
            /// <summary>
            /// The controls are created before Page_Load runs because the load fills the lists and
            /// both viewers.
            /// </summary>
            public Page(string user)
            {
                ReportList = new DropDownList();
                ReportList2 = new DropDownList();
                ReportViewer1 = new ReportViewer();
                ReportViewer2 = new ReportViewer();
                ErrorMsg = new TextBox();
                // The logged-in browser supplies the session, which is attached below to a request
                // for the page's own path.
                var browser = ScreensSite.LoggedIn(user);
                var http = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
                http.RewritePath("/Reports/Analytics.aspx");
                SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", browser.Session,
                    new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                // HttpContext.Current is set before Page_Load, so anything that reaches for it
                // during the load finds this request and session.
                HttpContext.Current = http;
                Page_Load(this, EventArgs.Empty);
            }

            public DropDownList List2 { get { return ReportList2; } }
            public string Error { get { return ErrorMsg.Text; } }

            /// <summary>
            /// Viewer 1 selects ReportViewer1 and any other number ReportViewer2; Single throws
            /// unless exactly one data source carries the name.
            /// </summary>
            public DataTable Data(int viewer, string dataSet)
            {
                var report = (viewer == 1 ? ReportViewer1 : ReportViewer2).LocalReport;
                return (DataTable)report.DataSources.Single(d => d.Name == dataSet).Value;
            }

            /// <summary>
            /// Sets the selection and then calls the change handler, as a postback of the list
            /// would.
            /// </summary>
            public void ChooseReport2(string report)
            {
                ReportList2.SelectedValue = report;
                ReportList2_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void Both_viewers_show_the_users_documents_and_totals_and_not_another_users()
        {
            // YAnn's expense should appear, while YBob's sale must stay out of YAnn's reports.
            _db.Execute("INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) VALUES ('YEXP-1', 1, '2024-03-01', 40, 40, 4, 'TWO', 'YAnn')");
            _db.Execute("INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) VALUES ('YSAL-1', 1, 'C', '', '2024-03-01', '2024-03-01', '2024-03-01', 90, 90, 3, 'TWO', 'YBob')");

            var page = new Page("YAnn");

            Assert.Equal("", page.Error);
            // Both viewers are checked the same way, since on a first load each should show the
            // user's documents and totals.
            foreach (var viewer in new[] { 1, 2 })
            {
                var documents = page.Data(viewer, "DataSet1").Rows.Cast<DataRow>();
                Assert.Equal(new[] { "YEXP-1" }, documents.Select(r => r["Document_Number"].ToString().Trim()));
                var totals = page.Data(viewer, "DataSet2").Rows.Cast<DataRow>().Single();
                // The one totals row is expected to read user YAnn, type Expense, 1 document and
                // an amount of 40.
                Assert.Equal(new object[] { "YAnn", "Expense", 1, 40m }, new[] { totals["USERID"].ToString().Trim(), totals["Document_Type"], Convert.ToInt32(totals["Documents"]), Convert.ToDecimal(totals["Amount"]) });
            }
        }

        [Fact]
        public void A_report_chosen_for_the_second_viewer_comes_back_for_that_user_only()
        {
            var first = new Page("ZAnn");
            // The first entry in the second list is not the one selected on a first load, so
            // choosing it is a real change.
            string other = first.List2.Items[0].Value;
            Assert.NotEqual(other, first.List2.SelectedValue);

            first.ChooseReport2(other);
            // A new page for the same user must come back with that choice, showing it was saved.
            var again = new Page("ZAnn");
            var otherUser = new Page("ZBob");

            Assert.Equal("", again.Error);
            Assert.Equal(other, again.List2.SelectedValue);
            // Another user still gets the list's default selection at index 1.
            Assert.Equal(1, otherUser.List2.SelectedIndex);
        }
    }
}
