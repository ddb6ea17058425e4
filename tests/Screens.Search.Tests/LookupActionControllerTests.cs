/*
 * Runs LookupActionController's LookupGrid as the program's container builds it and checks the
 * LookupModel or JSON it returns. Each test resolves the controller through SearchSite.Controller,
 * with the lookup type and company carried in the request query as stype and scompany. The tests
 * share one database through the "site" collection fixture. Each test inserts its own rows under
 * distinct ids, so rows left by other tests do not match its search text.
 */
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.ViewModel;
using TestSupport;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// The modal lookup's grid through LookupActionController as the container builds it, against
    /// the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class LookupActionControllerTests
    {
        private readonly SqlServerStandIn _db;

        public LookupActionControllerTests(SearchSite site)
        {
            _db = site.Server;
        }

        [Fact]
        public void The_user_lookup_finds_users_by_id_or_name_in_any_case_numbered_in_order_of_id()
        {
            // LZED matches "look" only by its name and LOOKB only by its id, while LCAT matches
            // neither, so the grid should hold exactly the first two.
            foreach (var user in new[] { new[] { "LZED", "Ann Lookley" }, new[] { "LOOKB", "Bob Stone" }, new[] { "LCAT", "Cat Brown" } })
                _db.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p1, '', 'TWO', 0)", user[0], user[1]);
            var lookup = SearchSite.Controller<LookupActionController>("LANN", "stype=user&scompany=TWO");

            // The search text is lower case while the rows hold "Lookley" and "LOOKB", so a match
            // here shows case is ignored; even with "2" as the first argument the model reports
            // page 1.
            var grid = (PartialViewResult)lookup.LookupGrid("2", null, null, "look");
            var model = (LookupModel)grid.Model;

            // LOOKB comes before LZED although it was inserted second, so rows are ordered by id;
            // rowID numbers them from "0" in that order, and Trim drops any padding the id column
            // returns.
            Assert.Equal(new[] { "LOOKB", "LZED" }, model.LookupViewModel.Select(r => r.rec_id.Trim()));
            Assert.Equal(new[] { "0", "1" }, model.LookupViewModel.Select(r => r.rowID));
            Assert.Equal("Ann Lookley", model.LookupViewModel[1].rec_desc.Trim());
            Assert.Equal(1, model.CurrentPage);
        }

        [Fact]
        public void The_vendor_lookup_lists_the_active_vendors_whose_id_or_name_holds_the_text()
        {
            // VB200 holds "Acme" in its name and ACME01 holds it in its id; VC300 also holds it
            // but is expected to be left out by its VENDSTTS of 2, and VD400 holds no match.
            foreach (var vendor in new[] { new object[] { "VB200", "Acme Parts", 1 }, new object[] { "ACME01", "First Supplies", 1 }, new object[] { "VC300", "Acme Old", 2 }, new object[] { "VD400", "Other", 1 } })
                _db.Execute("INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS]) VALUES (@p0, @p1, 'MAIN', 'GBP', '', @p2)", vendor);
            var lookup = SearchSite.Controller<LookupActionController>("LANN", "stype=vendor&scompany=TWO");

            // The text has surrounding spaces and is lower case, so the two expected rows show it
            // is trimmed and compared without regard to case.
            var model = (LookupModel)((PartialViewResult)lookup.LookupGrid(null, null, null, " acme ")).Model;

            Assert.Equal(new[] { "ACME01", "VB200" }, model.LookupViewModel.Select(r => r.rec_id.Trim()));
            Assert.Equal("Acme Parts", model.LookupViewModel[1].rec_desc.Trim());
        }

        [Fact]
        public void An_unknown_lookup_type_gives_no_grid()
        {
            // A type the controller does not know yields a JsonResult with null Data rather than a
            // partial view.
            var lookup = SearchSite.Controller<LookupActionController>("LANN", "stype=nothing");

            var result = lookup.LookupGrid(null, null, null, null);

            Assert.Null(Assert.IsType<JsonResult>(result).Data);
        }
    }
}
