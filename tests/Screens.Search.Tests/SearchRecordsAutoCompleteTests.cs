/*
 * Runs SearchRecordsController's tag auto-complete, its document search and its coding-dimension
 * lookup against the shared "site" database. Each test inserts rows keyed with its own prefix or
 * user, so rows left in the shared database by another test stay out of its results. The search
 * tests read the RedirectToRouteResult. One document found opens that document's attachments, and
 * none found goes to SearchRequest's NoRequestsFound page. The coding-dimension test checks the
 * exact message of the exception thrown for a bad sort-field setting.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.Search;
using TestSupport;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// SearchRecordsController's auto-complete look-ups and document search, against the SQL
    /// Server stand-in.
    /// </summary>
    [Collection("site")]
    public class SearchRecordsAutoCompleteTests
    {
        private readonly SqlServerStandIn _db;

        public SearchRecordsAutoCompleteTests(SearchSite site)
        {
            _db = site.Server;
        }

        [Fact]
        public void The_tag_auto_complete_finds_the_chosen_category_s_tags_holding_the_text_and_not_another_s()
        {
            // Of the three tags, only S22-FUEL is in category S22CAR and holds "s22-fu"; S22-PARK
            // is in the category but lacks the text, and S22-FUELLED has the text but belongs to
            // S22HOTEL.
            _db.Execute("INSERT INTO [dbo].[eDM_CategoryTags] ([CategoryID], [eDM_Tag_Code], [eDM_Tag_Description], [eDM_Hint]) VALUES " +
                        "('S22CAR', 'S22-FUEL', 'Fuel', 1), ('S22CAR', 'S22-PARK', 'Parking', 0), ('S22HOTEL', 'S22-FUELLED', 'Other', 0)");

            // The search text is padded and lower case, the type is "Tag", and the last argument
            // narrows the search to category S22CAR.
            var data = ((JsonResult)SearchSite.Controller<SearchRecordsController>("SANN").GetAutoCompleteBySearchKeyPress(0, " s22-fu ", "Tag", "", "Expenses", "S22CAR")).Data;

            // Each checkBoxList entry is the tag code, its description and its eDM_Hint value as
            // text, so a hint of 1 comes back as "1".
            Assert.Equal(new[] { new[] { "S22-FUEL", "Fuel", "1" } }, ((ModelAutoCompleteResult)data).checkBoxList);
        }

        [Fact]
        public void The_document_search_narrowed_to_a_status_opens_the_one_found_and_finding_none_says_so()
        {
            // The search runs as S22USER, so the requisitions below are inserted under that user
            // and company TWO.
            _db.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('S22USER', 'Searcher', '', 'TWO', 0)");
            // Both requisitions share the prefix REQ-S22 and differ only in Status, so the status
            // filter alone decides which of them is found.
            _db.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) VALUES " +
                        "('REQ-S22A', 1, '2026-11-02', 10, 10, 'GBP', 3, 'TWO', 'S22USER'), ('REQ-S22B', 1, '2026-11-03', 20, 20, 'GBP', 5, 'TWO', 'S22USER')");
            // The searches differ only in the requisition text and the status name; "---------"
            // fills the argument that the later test clears to "" as the dimensions box.
            Func<string, string, ActionResult> search = (requisition, status) => SearchSite.Controller<SearchRecordsController>("S22USER").ExecuteSearch(
                null, "PurchaseInquiry", "NOWHERE", null, null, requisition, null, null, null, null, null, null, null, status, null, null, null, null,
                null, null, null, null, null, null, null, null, "---------", null, null, "GBP", null, null, null);

            // "REQ-S22" matches both ids, so the single redirect to REQ-S22A shows that
            // "InProcess" is expected to keep only the row with Status 3.
            var one = (RedirectToRouteResult)search("REQ-S22", "InProcess");
            // Neither row is expected to match "Rejected", so this search should find nothing.
            var none = (RedirectToRouteResult)search("REQ-S22", "Rejected");

            // One document found redirects straight to Attachments/Index, with the document id
            // passed as the "req" route value.
            Assert.Equal(new object[] { "Attachments", "Index", "REQ-S22A" }, new[] { one.RouteValues["controller"], one.RouteValues["action"], one.RouteValues["req"] });
            Assert.Equal(new object[] { "SearchRequest", "NoRequestsFound" }, new[] { none.RouteValues["controller"], none.RouteValues["action"] });
        }

        [Fact]
        public void A_coding_dimension_sort_field_that_its_codes_have_not_stops_the_look_up_with_the_message()
        {
            // App.config's CategoryDimensionField.PCard names no field of eDM_sp_GetAACodesbyDimResult.
            var error = Assert.Throws<Exception>(() => SearchSite.Controller<SearchRecordsController>("SANN").GetAutoCompleteBySearch("", "CodingDimension", "", "PCard"));

            // The message is compared in full, so changing its wording breaks this test.
            Assert.Equal("The sort field set for the module's coding dimension is not a field of its codes", error.Message);
        }

        [Fact]
        public void The_document_search_with_the_dimensions_box_cleared_says_none_was_found()
        {
            // S22NODIM owns no requisitions, so nothing can be found for it whatever the other
            // filters are.
            _db.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('S22NODIM', 'Searcher', '', 'TWO', 0)");

            // This call matches the earlier search except that the dimensions argument is ""
            // instead of "---------", and it must still end on the not-found page.
            var none = (RedirectToRouteResult)SearchSite.Controller<SearchRecordsController>("S22NODIM").ExecuteSearch(
                null, "PurchaseInquiry", "NOWHERE", null, null, "REQ-S22", null, null, null, null, null, null, null, "Rejected", null, null, null, null,
                null, null, null, null, null, null, null, null, "", null, null, "GBP", null, null, null);

            Assert.Equal(new object[] { "SearchRequest", "NoRequestsFound" }, new[] { none.RouteValues["controller"], none.RouteValues["action"] });
        }
    }
}
