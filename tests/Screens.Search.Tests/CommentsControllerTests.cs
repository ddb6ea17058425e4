using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using TestSupport;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// The comments of a requisition through CommentsController as the container builds it,
    /// against the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class CommentsControllerTests
    {
        private readonly SqlServerStandIn _db;

        /// <summary>
        /// The server comes from the shared fixture; the readers below open it directly to see what
        /// the actions stored.
        /// </summary>
        public CommentsControllerTests(SearchSite site)
        {
            _db = site.Server;
        }

        private static object Post(string user, string query)
        {
            var comments = SearchSite.Controller<CommentsController>(user, query);
            return ((JsonResult)comments.UpdateRequisitionComment()).Data;
        }

        /// <summary>
        /// ExecuteScalar gives the first row's Note, or null when the requisition has no comment
        /// row.
        /// </summary>
        private string Note(string requisition)
        {
            using (var conn = new SqlConnection(_db.ConnectionString))
            using (var cmd = new SqlCommand("SELECT [Note] FROM [dbo].[eDM_RequisitionInternalComments] WHERE [eDM_Requisition_ID] = @p0", conn))
            {
                cmd.Parameters.AddWithValue("@p0", requisition);
                conn.Open();
                return (string)cmd.ExecuteScalar();
            }
        }

        private string LineComment(string expense)
        {
            using (var conn = new SqlConnection(_db.ConnectionString))
            using (var cmd = new SqlCommand("SELECT [eDM_Req_Comment] FROM [dbo].[eDM03901] WHERE [eDM_Expense_ID] = @p0", conn))
            {
                cmd.Parameters.AddWithValue("@p0", expense);
                conn.Open();
                return (string)cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void A_workflow_comment_on_a_new_requisition_makes_its_draft_and_is_listed()
        {
            // cbody is URL-encoded, so "Please+check" is stored as "Please check"; lnid is empty
            // for a comment on the whole requisition.
            var added = Post("CANN", "slctReqnumber=CREQ-1&ctype=workflow&cbody=Please+check&lnid=&task=add&slctCompany=TWO&slctReqtype=1");
            var list = SearchSite.Controller<CommentsController>("CANN", "slctReqnumber=CREQ-1&ctype=workflow");
            var data = ((JsonResult)list.GetRequisitionComments()).Data;
            var rows = ((IEnumerable)SearchSite.Field(data, "CommentsList")).Cast<object>().ToList();

            Assert.Equal(true, SearchSite.Field(added, "IsSuccess"));
            // CommentsExist is a string, so it is compared with "True" and not with true.
            Assert.Equal("True", SearchSite.Field(data, "CommentsExist"));
            Assert.Equal(1, SearchSite.Field(data, "UserAccessLevel"));
            Assert.Equal("Please check", SearchSite.Field(Assert.Single(rows), "Note"));
            // USERID comes back padded, hence Trim.
            Assert.Equal("CANN", ((string)SearchSite.Field(rows[0], "USERID")).Trim());
        }

        [Fact]
        public void Only_the_author_may_edit_or_delete_a_comment()
        {
            var added = Post("EANN", "slctReqnumber=CREQ-2&ctype=workflow&cbody=Mine&lnid=&task=add&slctCompany=TWO&slctReqtype=1");
            // The new comment's id sits in the reply's Result object and is passed back as cid.
            var id = SearchSite.Field(SearchSite.Field(added, "Result"), "CommentID");

            // EBOB's edit and delete come before EANN's own edit; had the delete gone through, the
            // author's edit would have nothing left to change.
            var edit = Post("EBOB", "slctReqnumber=CREQ-2&ctype=workflow&cbody=Changed&lnid=&task=edit&cid=" + id);
            var delete = Post("EBOB", "slctReqnumber=CREQ-2&ctype=workflow&lnid=&task=delete&cid=" + id);
            var own = Post("EANN", "slctReqnumber=CREQ-2&ctype=workflow&cbody=Mine+too&lnid=&task=edit&cid=" + id);

            Assert.Equal(false, SearchSite.Field(edit, "IsSuccess"));
            Assert.Equal("You do not have permission to edit this comment", SearchSite.Field(edit, "Message"));
            Assert.Equal(false, SearchSite.Field(delete, "IsSuccess"));
            Assert.Equal("You do not have permission to delete this comment", SearchSite.Field(delete, "Message"));
            Assert.Equal(true, SearchSite.Field(own, "IsSuccess"));
            // The stored note is the author's second text, so neither EBOB's "Changed" nor his
            // delete reached the table.
            Assert.Equal("Mine too", Note("CREQ-2"));
        }

        [Fact]
        public void The_author_s_edit_of_an_expense_line_comment_is_stored()
        {
            var comments = SearchSite.Controller<CommentsController>("XANN", "slctExpnumber=CEXP-1&ctype=expenseline&cbody=First&lnid=1&task=add&slctCompany=TWO&slctExptype=1");
            var added = ((JsonResult)comments.UpdateExpenseComment()).Data;
            var id = SearchSite.Field(SearchSite.Field(added, "Result"), "CommentID");

            var edit = SearchSite.Controller<CommentsController>("XANN", "slctExpnumber=CEXP-1&ctype=expenseline&cbody=Second&lnid=1&task=edit&slctCompany=TWO&slctExptype=1&cid=" + id);
            var edited = ((JsonResult)edit.UpdateExpenseComment()).Data;

            Assert.Equal(true, SearchSite.Field(edited, "IsSuccess"));
            // The line comment table holds the edited text, not "First".
            Assert.Equal("Second", LineComment("CEXP-1"));
        }

        [Fact]
        public void An_invoice_comment_goes_only_into_a_company_the_user_works_in()
        {
            // Inserts one invoice row in eDM0004_vw, keyed '661_TWO' in company TWO with note
            // index 661, and user companies that put IANN in TWO and IBOB only in THR.
            _db.Execute("INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date]) " +
                "VALUES ('661_TWO', '661', 'D661', 'V1', 'Vendor One', '120.00', '2024-03-01', '2024-03-31', '000-6100-00', 'Stationery', 'N', 'Paper', '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', 'IANN', 0, 0, '', 4, 0, '0', '0', 'L1', 1, 661, 'In Progress', 'B66', '120.00', '1', '2024-03-02', 1, '2024-03-02');" +
                "INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (2, 'Two Ltd', 'TWO', 'IANN'), (3, 'Three Ltd', 'THR', 'IBOB')");

            // Neither post names a company, so the controller has only the invoice key to go on.
            var own = Post("IANN", "slctReqnumber=661_TWO&ctype=inv&cbody=Checked&lnid=&task=add");
            var other = Post("IBOB", "slctReqnumber=661_TWO&ctype=inv&cbody=Not+mine&lnid=&task=add");

            Assert.Equal(true, SearchSite.Field(own, "IsSuccess"));
            Assert.Equal(false, SearchSite.Field(other, "IsSuccess"));
            // Both outcomes are checked on the note text stored under index 661: IANN's text is
            // there and IBOB's is not.
            using (var conn = new SqlConnection(_db.ConnectionString))
            using (var cmd = new SqlCommand("SELECT [TXTFIELD] FROM [dbo].[SY03900] WHERE [NOTEINDX] = 661", conn))
            {
                conn.Open();
                var note = (string)cmd.ExecuteScalar();
                Assert.Contains("Checked", note);
                Assert.DoesNotContain("Not mine", note);
            }
        }
    }
}
