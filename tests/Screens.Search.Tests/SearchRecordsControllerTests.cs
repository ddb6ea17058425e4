using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;
using TestSupport;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// The entry screens' look-ups and the record search through SearchRecordsController as the
    /// container builds it, against the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class SearchRecordsControllerTests
    {
        private readonly SqlServerStandIn _db;

        /// <summary>
        /// Rows persist in the fixture's database across the collection, so keys carry a prefix
        /// such as SZ, S12 or S17 that keeps one test's rows out of another's matches.
        /// </summary>
        public SearchRecordsControllerTests(SearchSite site)
        {
            _db = site.Server;
        }

        /// <summary>
        /// The cast throws if the action returns anything but a JsonResult; a null Data passes
        /// through, which the tests of unknown input assert.
        /// </summary>
        private static object Json(ActionResult result)
        {
            return ((JsonResult)result).Data;
        }

        /// <summary>
        /// Each grid row carries a "cell" string array; the cells are trimmed because char columns
        /// come back padded.
        /// </summary>
        private static string[][] Cells(object data)
        {
            return ((System.Array)SearchSite.Field(data, "Data")).Cast<object>().Select(r => ((string[])SearchSite.Field(r, "cell")).Select(c => c.Trim()).ToArray()).ToArray();
        }

        /// <summary>
        /// Inserts a vendor with address code MAIN, currency GBP and status 1; only the id, name
        /// and city vary.
        /// </summary>
        private void Vendor(string id, string name, string city)
        {
            _db.Execute("INSERT INTO [dbo].[PM00200] ([VENDORID], [VENDNAME], [VADDCDPR], [CURNCYID], [TAXSCHID], [VENDSTTS], [CITY]) VALUES (@p0, @p1, 'MAIN', 'GBP', '', 1, @p2)", id, name, city);
        }

        [Fact]
        public void The_vendor_look_up_finds_the_vendor_whose_name_or_city_holds_the_text_and_not_another()
        {
            Vendor("SZ100", "Zephyr Tools", "Hull");
            Vendor("SZ200", "Quill Paper", "Zephyrton");
            Vendor("SZ300", "Other Goods", "Leeds");
            // stext "+ZEPHYR+" decodes to " ZEPHYR " in capitals, so the match has to tolerate
            // surrounding spaces and a different case.
            var search = SearchSite.Controller<SearchRecordsController>("SANN", "stype=vendor&scompany=TWO&stext=+ZEPHYR+");

            var data = Json(search.GetRecords("rec_id", "asc", 1, 20));

            // SZ100 matches by name and SZ200 by city; SZ300 matches neither.
            Assert.Equal(new[] { "SZ100", "SZ200" }, Cells(data).Select(c => c[0]));
            // Cell 4 of a vendor row is its city.
            Assert.Equal("Zephyrton", Cells(data)[1][4]);
            Assert.Equal(2, SearchSite.Field(data, "Records"));
        }

        [Fact]
        public void The_item_look_up_gives_the_item_s_defaults_with_its_primary_vendor()
        {
            Vendor("SV900", "Item Vendor", "Bath");
            // STNDCOST 7 and CURRCOST 7.5 differ, so the unit cost assertion shows which one the
            // defaults take.
            _db.Execute("INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE]) VALUES ('SRCH-ITEM', 'Search item', 1, 1, 3, 7, 7.5, '', 'BOX', '', '', 'BOX', 'BOX', '', 0)");
            // IV00102 names SV900 as the item's primary vendor at site MAIN.
            _db.Execute("INSERT INTO [dbo].[IV00102] ([ITEMNMBR], [LOCNCODE], [PRIMVNDR]) VALUES ('SRCH-ITEM', 'MAIN', 'SV900')");
            // sitem is in lower case while the stored number is in upper case.
            var search = SearchSite.Controller<SearchRecordsController>("SANN", "scompany=TWO&ireqtype=1&sitem=srch-item&stype=1");

            var defaults = Json(search.GetItemDefaults());

            Assert.Equal("SRCH-ITEM", ((string)SearchSite.Field(defaults, "ItemNumber")).Trim());
            Assert.Equal("Search item", ((string)SearchSite.Field(defaults, "ItemDescription")).Trim());
            Assert.Equal("BOX", ((string)SearchSite.Field(defaults, "DefaultUofM")).Trim());
            // The default unit cost is 7.5, the CURRCOST value.
            Assert.Equal(7.5m, SearchSite.Field(defaults, "DefaultUnitCost"));
            Assert.Equal("SV900", ((string)SearchSite.Field(defaults, "PrimaryVendorID")).Trim());
            Assert.Equal("GBP", ((string)SearchSite.Field(defaults, "FunctionalCurrency")).Trim());
            // Boolean_TMP_ITMNMBR is the string "1", not a number.
            Assert.Equal("1", SearchSite.Field(defaults, "Boolean_TMP_ITMNMBR"));
        }

        [Fact]
        public void The_item_number_look_up_finds_the_item_whatever_its_case()
        {
            _db.Execute("INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE]) VALUES ('FIND-ITEM', 'Found item', 1, 1, 3, 1, 1, '', 'EACH', '', '', 'EACH', 'EACH', '', 0)");

            // FilterItemsRecords returns a JsonNetResult, not a JsonResult, so it is unwrapped
            // here instead of through Json; the search text is in lower case.
            var found = ((JsonNetResult)SearchSite.Controller<SearchRecordsController>("SANN").FilterItemsRecords(new eDM_eConnect(), "find-item", false)).Data;

            // An empty Error string marks a found item.
            Assert.Equal("", SearchSite.Field(found, "Error"));
            Assert.Equal("Found item", ((string)SearchSite.Field(found, "rec_desc")).Trim());
        }

        [Fact]
        public void The_record_search_pages_and_sorts_the_matching_accounts_and_one_is_found_by_its_code()
        {
            // Each object[] supplies id, code and description for @p0, @p1 and @p2; three
            // descriptions begin with "Search" and one does not.
            foreach (var a in new object[][] { new object[] { 801, "000-8001-00", "Search fuel" }, new object[] { 802, "000-8002-00", "Search rail" }, new object[] { 803, "000-8003-00", "Search hotel" }, new object[] { 804, "000-8004-00", "Other" } })
                _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (@p0, @p1, @p2, 1)", a);
            var query = "stype=account&scompany=TWO&stext=search";

            // Sorted by code descending, the matches run 8003, 8002, 8001, so page 2 of size 2
            // holds only 000-8001-00.
            var byCode = Json(SearchSite.Controller<SearchRecordsController>("SANN", query).GetRecords("rec_id", "desc", 2, 2));
            var byName = Json(SearchSite.Controller<SearchRecordsController>("SANN", query).GetRecords("ACTDESCR", "asc", 1, 2));
            var one = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=account&scompany=TWO&stext=000-8002-00").GetRecordFromID());

            // Records counts the three matches and Total counts the pages: three rows at two per
            // page make 2.
            Assert.Equal(3, SearchSite.Field(byCode, "Records"));
            Assert.Equal(2, SearchSite.Field(byCode, "Total"));
            Assert.Equal(new[] { "000-8001-00" }, Cells(byCode).Select(c => c[0]));
            // By description ascending, page 1 of 2 holds "Search fuel" and "Search hotel", and
            // "Search rail" falls to page 2.
            Assert.Equal(new[] { "Search fuel", "Search hotel" }, Cells(byName).Select(c => c[1]));
            Assert.Equal(true, SearchSite.Field(one, "success"));
            // GetRecordFromID takes stext as a whole account code and returns its row under
            // "item".
            Assert.Equal("000-8002-00", ((string[])SearchSite.Field(SearchSite.Field(one, "item"), "cell"))[0]);
        }

        [Fact]
        public void The_search_box_s_hint_lists_every_item_and_an_unknown_type_or_vendor_finds_nothing()
        {
            _db.Execute("INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE]) VALUES ('HINT-ITEM', 'Hinted', 1, 1, 3, 1, 1, '', 'EACH', '', '', 'EACH', 'EACH', '', 0)");
            // The box's hint text "Search items..." is sent as the search text; with 500 rows per
            // page the seeded item must appear among all items.
            var hint = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=item&scompany=TWO&ireqtype=1&stext=Search+items...").GetRecords("rec_id", "asc", 1, 500));
            // An unknown stype yields a JsonResult whose Data is null.
            var unknownType = SearchSite.Controller<SearchRecordsController>("SANN", "stype=planet&scompany=TWO&stext=x").GetRecords("rec_id", "asc", 1, 20);

            var unknownVendor = ((JsonNetResult)SearchSite.Controller<SearchRecordsController>("SANN").FilterVendorRecords(new eDM_eConnect(), "NOSUCH")).Data;

            Assert.Contains("HINT-ITEM", Cells(hint).Select(c => c[0]));
            Assert.Null(Json(unknownType));
            // The message holds two spaces between "Vendor" and the id, and rec_id is empty.
            Assert.Equal("Vendor  NOSUCH does not exist !", SearchSite.Field(unknownVendor, "Error"));
            Assert.Equal("", SearchSite.Field(unknownVendor, "rec_id"));
        }

        [Fact]
        public void The_query_search_counts_only_the_queries_holding_the_text()
        {
            _db.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES ('SANN', 'Fuel spend', '0'), ('SANN', 'Rail', '2'), ('SANN', 'Hotel', '1')");

            // Only "Fuel spend" holds "Fuel"; SANN's other two queries must not be counted.
            var data = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=query&stext=Fuel").GetRecords("rec_id", "asc", 1, 20));

            // This reply's row property is "Cell" with a capital C, and reflection looks names up
            // by exact case, so Cells cannot read it; the query name is the second cell.
            Assert.Equal(new[] { "Fuel spend" }, ((System.Array)SearchSite.Field(data, "Data")).Cast<object>().Select(r => ((string[])SearchSite.Field(r, "Cell"))[1].Trim()));
            Assert.Equal(1, SearchSite.Field(data, "Records"));
        }

        [Fact]
        public void The_company_site_list_without_text_gives_the_row_number_first_as_the_search_does()
        {
            _db.Execute("INSERT INTO [dbo].[IV40700] ([LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY], [STAXSCHD]) VALUES ('S19SITE', 'Site nineteen', '', '', '', '', '', '', '', '')");

            // DoSearch takes the list name, an empty text, the company and null; its rows sit
            // under "DataTable" rather than "Data".
            var data = ((JsonResult)SearchSite.Controller<SearchRecordsController>("SANN", "cm=TWO").DoSearch("Company_Sites", "", "TWO", null)).Data;
            var rows = ((System.Collections.IEnumerable)SearchSite.Field(data, "DataTable")).Cast<object>().Select(r => (string[])SearchSite.Field(r, "cell")).ToArray();

            // Every row has 11 cells, and the site code is in the second, after the row number.
            Assert.All(rows, r => Assert.Equal(11, r.Length));
            Assert.Contains("S19SITE", rows.Select(r => r[1].Trim()));
        }

        [Fact]
        public void An_item_is_found_by_its_number_and_not_by_another_item_s_description()
        {
            // A-ITEM's description holds "ITEM-9", so a search over descriptions would also hit
            // it; the lookup by id must return the item numbered ITEM-9.
            _db.Execute("INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE]) VALUES " +
                        "('A-ITEM', 'Spare for ITEM-9', 1, 1, 3, 1, 1, '', 'EACH', '', '', 'EACH', 'EACH', '', 0), ('ITEM-9', 'Ninth item', 1, 1, 3, 1, 1, '', 'EACH', '', '', 'EACH', 'EACH', '', 0)");

            var one = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=item&scompany=TWO&ireqtype=1&stext=ITEM-9").GetRecordFromID());

            Assert.Equal(true, SearchSite.Field(one, "success"));
            Assert.Equal("ITEM-9", ((string[])SearchSite.Field(SearchSite.Field(one, "item"), "cell"))[0].Trim());
        }

        [Fact]
        public void The_search_box_s_hint_lists_every_delivery_site()
        {
            _db.Execute("INSERT INTO [dbo].[IV40700] ([LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY], [STAXSCHD]) VALUES ('S12SITE', 'Dock twelve', '12 Quay Street', '', '', 'Hull', '', '', '', '')");

            // The hint rule for items also holds for the delivery site box's text "Search
            // addresses...".
            var data = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=delsite&scompany=TWO&stext=Search+addresses...").GetRecords("rec_id", "asc", 1, 500));

            Assert.NotNull(data);
            Assert.Contains("S12SITE", Cells(data).Select(c => c[0]));
        }

        [Fact]
        public void The_search_box_s_hint_lists_every_expense_type()
        {
            _db.Execute("INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID], [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE]) " +
                        "VALUES ('S15TAXI', 'Taxi', 0, '', 1, 0, '', 0, 0, 1, 0, 0, 0, 0, 61, '', 0)");

            // It also holds for the expense type box's text "Search expense types...".
            var data = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=exptype&scompany=TWO&stext=Search+expense+types...").GetRecords("rec_id", "asc", 1, 500));

            Assert.NotNull(data);
            Assert.Contains("S15TAXI", Cells(data).Select(c => c[0]));
        }

        [Fact]
        public void The_customer_look_up_numbers_its_rows_from_0()
        {
            _db.Execute("INSERT INTO [dbo].[RM00101] ([CUSTNMBR], [CUSTNAME], [CUSTCLAS], [CNTCPRSN], [DUETYPE], [DUEDTDS], [ADRSCODE], [CURNCYID], [TAXSCHID], [SALSTERR], [INACTIVE]) VALUES ('S21CUST', 'Customer twenty-one', '', '', 0, 0, 'MAIN', 'GBP', '', '', 0)");

            var data = Json(SearchSite.Controller<SearchRecordsController>("SANN").GetCustomers(""));

            // Customer rows sit under "rows" with their cells in "row"; the first row's first cell
            // is "0", so the numbering starts at 0.
            Assert.Equal("0", ((string[])SearchSite.Field(((System.Array)SearchSite.Field(data, "rows")).GetValue(0), "row"))[0]);
        }

        [Fact]
        public void The_account_search_without_text_gives_every_account_all_its_cells()
        {
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (811, '000-8011-00', 'Unsearched', 1)");

            // An empty stext lists every account, with 11 cells on each row.
            var data = Json(SearchSite.Controller<SearchRecordsController>("SANN", "stype=account&scompany=TWO&stext=").GetRecords("rec_id", "asc", 1, 500));

            Assert.Contains("000-8011-00", Cells(data).Select(c => c[0]));
            Assert.All(Cells(data), c => Assert.Equal(11, c.Length));
        }

        [Fact]
        public void An_expense_type_with_fewer_line_fields_than_the_defaults_read_has_no_defaults()
        {
            _db.Execute("INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID], [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE]) " +
                        "VALUES ('S16BARE', 'S16BARE fares', 0, '', 1, 0, '', 0, 0, 1, 0, 0, 0, 0, 61, '', 0)");
            // S16BARE has a single line field in eDME0005, fewer than the defaults read.
            _db.Execute("INSERT INTO [dbo].[eDME0005] ([eDM_ExpenseType_ID], [LNITMSEQ], [FIELDNAM], [Visible], [eDM_Mandetory], [eDM_New_Name], [eDM_Hint], [eDM_Hint_Description]) VALUES ('S16BARE', 1, 'Expense type', 1, 0, 'Expense type', 0, '')");

            var defaults = SearchSite.Controller<SearchRecordsController>("SANN", "scompany=TWO&sexptype=S16BARE").GetExpDefaults();

            // GetExpDefaults then gives a JsonResult with null Data.
            Assert.Null(Json(defaults));
        }

        [Fact]
        public void The_project_look_up_counts_only_the_projects_holding_the_text()
        {
            _db.Execute("INSERT INTO [dbo].[PA01201] ([PAPROJNUMBER], [PAprojname], [CUSTNMBR], [PACONTNUMBER]) VALUES ('S17ALPHA', 'Alpha refit', '', ''), ('S17BETA', 'Beta refit', '', '')");
            // results starts as null and is filled by the action through the ref parameter.
            System.Array results = null;

            // The text "s17alpha" is in lower case; only S17ALPHA holds it, so both the returned
            // count and the array come to one project.
            var count = SearchSite.Controller<SearchRecordsController>("SANN").GetProjectByID("", "", "TWO", "s17alpha", 1, 20, ref results);

            Assert.Equal(1, count);
            Assert.Equal(1, results.Length);
        }

        [Fact]
        public void The_user_s_site_search_counts_only_the_sites_holding_the_text()
        {
            _db.Execute("INSERT INTO [dbo].[IV40700] ([LOCNCODE], [LOCNDSCR], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CITY], [STATE], [ZIPCODE], [COUNTRY], [STAXSCHD]) VALUES " +
                        "('S24QUAY', 'Quayside store', '', '', '', '', '', '', '', ''), ('S24INLD', 'Inland depot', '', '', '', '', '', '', '', '')");
            System.Array results = null;

            // "quayside" matches only S24QUAY's description, so the count and the results both
            // come to 1.
            var count = SearchSite.Controller<SearchRecordsController>("SANN").SearchSitesByUser("rec_id", "asc", "TWO", "quayside", 1, 20, ref results);

            Assert.Equal(1, count);
            Assert.Equal(1, results.Length);
        }
    }
}
