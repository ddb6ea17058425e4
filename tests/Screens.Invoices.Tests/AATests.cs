/*
 * Runs an invoice line's analytical accounting through AAController in the order the page uses:
 * Index, initialise the codes, save the line amount, save a dimension code row, list the rows,
 * submit. The results are read by name through InvoiceSite.Json. The constructor seeds one DEPT
 * dimension with a SALES code and account 40. Each insert is guarded by WHERE NOT EXISTS, because
 * xUnit runs the constructor once for every test. Whether postings were made is checked by the row
 * count of an UPDATE on eDM_Postings.
 */
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Resources.Views.AA;
using TestSupport;
using Xunit;

namespace Screens.Invoices.Tests
{
    /// <summary>The analytical accounting of an invoice line (parts, amounts, codes), through AAController.</summary>
    [Collection("site")]
    public class AATests
    {
        private readonly SqlServerStandIn _db;

        public AATests(InvoiceSite site)
        {
            _db = site.Server;
            // This inserts only when AAG00400 is empty, so the DEPT dimension keeps id 1 however
            // many tests run.
            _db.Execute("INSERT INTO [dbo].[AAG00400] ([aaTrxDimID], [aaTrxDim], [aaTrxDimDescr]) SELECT 1, 'DEPT', 'Department' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[AAG00400])");
            _db.Execute("INSERT INTO [dbo].[AAG00401] ([aaTrxDimID], [aaTrxDimCodeID], [aaTrxDimCode], [aaTrxDimCodeDescr], [aaTrxDimCodeDescr2], [NOTEINDX], [INACTIVE]) SELECT 1, 1, 'SALES', 'Sales', '', 0, 0 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[AAG00401])");
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) SELECT 40, '000-4000-00', 'Travel', 1 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[GL00100] WHERE [ACTINDX] = 40)");
        }

        /// <summary>
        /// Each call gives a fresh controller for the user, with form as its posted fields; an
        /// empty form posts nothing.
        /// </summary>
        private static AAController AA(string user, string form = "")
        {
            return InvoiceSite.Controller<AAController>(user, form);
        }

        private static object Json(ActionResult result, string name)
        {
            return InvoiceSite.Json(result, name);
        }

        [Fact]
        public void An_invoice_line_analysed_into_a_part_with_its_amount_and_code_is_submitted_and_posted()
        {
            // The form names type 1, line order 16384 and account 000-4000-00. Index looks up that
            // account's index, 40 from the constructor's seed, and puts it in ViewBag.actidx.
            var index = (ViewResult)AA("AAUSER", "slctType=1&slctNo=AA-1&slctComp=TWO&slctAmnt=75&slctLine=16384&slctActNo=000-4000-00").Index();
            // The account index that Index found is passed back in, linking the codes to account
            // 40.
            var init = AA("AAUSER").InitialiseAACodes("AA-1", "TWO", "1", "16384", (int)index.ViewBag.actidx);
            var amount = AA("AAUSER", "AMOUNT=75").SaveAALine("1", "AA-1", "TWO", "1", 16384);
            var code = AA("AAUSER", "aaTrxDimCode=SALES").SaveAALineRow("DEPT", "AA-1", "TWO", "1", 16384, 1);
            var codes = AA("AAUSER", "slctID=AA-1&slctCompany=TWO&slcttype=1&ord=16384&rowid=1").getAALineRow("aaTrxDim", "asc", 1, 10);
            // totamt of 75 equals the 75 saved on the line, so the submit is expected to pass with
            // an empty Error.
            var submit = AA("AAUSER", "slctID=AA-1&slctCompany=TWO&slcttype=1&ord=16384&totamt=75").SubmitAAs();

            Assert.Equal(AAStrings.Invoice, index.ViewBag.typlabel);
            Assert.Equal(40, index.ViewBag.actidx);
            Assert.Equal(true, Json(init, "isOk"));
            Assert.Equal(true, Json(amount, "isOk"));
            Assert.Equal(true, Json(code, "isOk"));
            Assert.Equal("", Json(submit, "Error"));
            // The single code row's cell is row id, dimension and code.
            Assert.Equal(new[] { "1", "DEPT", "SALES" }, (string[])((System.Collections.IEnumerable)Json(codes, "rows")).Cast<object>().Select(r => r.GetType().GetProperty("cell").GetValue(r, null)).Single());
            Assert.Equal(true, Json(submit, "isOk"));
            // Execute returns the number of rows changed. Updating Voided to 0 serves as a count:
            // exactly one AA posting of 75 must exist for AA-1.
            Assert.Equal(1, _db.Execute("UPDATE [dbo].[eDM_Postings] SET [Voided] = 0 WHERE [DocumentID] = 'AA-1' AND [Ledger] = 'AA' AND [Amount] = 75"));
        }

        [Fact]
        public void A_code_that_is_not_set_up_is_refused_and_a_line_whose_parts_do_not_make_its_amount_is_not_submitted()
        {
            // Account index 40 is passed directly rather than read from Index.
            AA("AAUSER2").InitialiseAACodes("AA-2", "TWO", "1", "16384", 40);
            AA("AAUSER2", "AMOUNT=20").SaveAALine("1", "AA-2", "TWO", "1", 16384);

            // NOSUCH is not a code in AAG00401, so it is refused with MSG5.
            var unknown = AA("AAUSER2", "aaTrxDimCode=NOSUCH").SaveAALineRow("DEPT", "AA-2", "TWO", "1", 16384, 1);
            var check = AA("AAUSER2", "slctCompany=TWO&slctDim=NOSUCH").ValidateValue();
            AA("AAUSER2", "aaTrxDimCode=SALES").SaveAALineRow("DEPT", "AA-2", "TWO", "1", 16384, 1);
            // The line holds 20 but totamt is 75. The parts don't make the amount, so the submit
            // fails with MSG8.
            var submit = AA("AAUSER2", "slctID=AA-2&slctCompany=TWO&slcttype=1&ord=16384&totamt=75").SubmitAAs();

            Assert.Equal(false, Json(unknown, "isOk"));
            Assert.Equal(AAStrings.MSG5, Json(unknown, "Error"));
            Assert.Equal(false, Json(check, "isOk"));
            Assert.Equal(false, Json(submit, "isOk"));
            Assert.Equal(AAStrings.MSG8, Json(submit, "Error"));
            // A count of zero shows that the failed submit made no AA posting for AA-2.
            Assert.Equal(0, _db.Execute("UPDATE [dbo].[eDM_Postings] SET [Voided] = 0 WHERE [DocumentID] = 'AA-2' AND [Ledger] = 'AA'"));
        }
    }
}
