/*
 * Tests EnquiryDetailsController's saved enquiries. CreateFilter adds filter lines to a named
 * query of the user, UpdateFilter changes a line by its number, and SaveEnquiry and GetQueryHeader
 * store and read the query's header. DeleteEnquiry removes the header together with its lines.
 * Post builds the controller for one user and form, runs one action and returns its JSON Data, and
 * Lines reads the query's grid rows as arrays of cell strings. Each test uses its own user and
 * query name, so rows other tests leave in the shared database do not appear.
 */
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// A user's saved enquiry through EnquiryDetailsController as the container builds it, against
    /// the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class EnquiryDetailsControllerTests
    {
        private static object Post(string user, string query, System.Func<EnquiryDetailsController, ActionResult> action)
        {
            // Every action used here answers with a JsonResult; the cast throws otherwise.
            return ((JsonResult)action(SearchSite.Controller<EnquiryDetailsController>(user, query))).Data;
        }

        private static string[][] Lines(string user, string queryname)
        {
            var data = Post(user, "queryname=" + queryname, c => c.GetQueries(null, null, 1, 10));
            // Each grid row's "cell" is a string array; the asserts index it by column, for
            // example 1 for the line number, 2 for the field, 3 for the link and 6 for the first
            // value.
            return ((IEnumerable)SearchSite.Field(data, "rows")).Cast<object>().Select(r => (string[])SearchSite.Field(r, "cell")).ToArray();
        }

        [Fact]
        public void Two_filter_lines_are_listed_with_their_link_which_can_be_changed_to_OR()
        {
            var first = Post("QANN", "queryname=Mine&fieldname=Vendor+ID&operation=Equals&querytype=String&stringfrom=V100&datefrom=&dateto=", c => c.CreateFilter());
            Post("QANN", "queryname=Mine&fieldname=Approver&operation=Equals&querytype=String&stringfrom=BOB&datefrom=&dateto=", c => c.CreateFilter());
            var before = Lines("QANN", "Mine");
            var changed = Post("QANN", "queryname=Mine&queryline=2&linkoperation=1", c => c.UpdateFilter());
            var after = Lines("QANN", "Mine");

            Assert.Equal(true, SearchSite.Field(first, "data"));
            // Two CreateFilter calls give three lines: the V100 condition, then a line holding the
            // "AND" link, then the Approver condition.
            Assert.Equal(new[] { "1", "2", "3" }, before.Select(l => l[1]));
            Assert.Equal("V100", before[0][6]);
            Assert.Equal("AND", before[1][3]);
            Assert.Equal("Approver", before[2][2]);
            Assert.Equal(true, SearchSite.Field(changed, "data"));
            Assert.Equal("OR", after[1][3]);
            // Another user asking for a query of the same name sees none of QANN's lines.
            Assert.Empty(Lines("QBOB", "Mine"));
        }

        [Fact]
        public void A_filter_with_a_number_that_is_not_one_is_refused()
        {
            // "ten" is not a decimal, so the filter is refused with a prefixed error and no line
            // is saved.
            var result = Post("NANN", "queryname=Bad&fieldname=Vendor+ID&operation=Between&querytype=Decimal&decimalfrom=ten&datefrom=&dateto=", c => c.CreateFilter());

            Assert.Equal(false, SearchSite.Field(result, "data"));
            Assert.StartsWith("Operation failed. Error: ", (string)SearchSite.Field(result, "error"));
            Assert.Empty(Lines("NANN", "Bad"));
        }

        [Fact]
        public void A_saved_enquiry_has_its_header_until_it_is_deleted_with_its_lines()
        {
            Post("SANN", "queryname=Kept&fieldname=Creator&operation=Equals&querytype=String&stringfrom=ANN&datefrom=&dateto=", c => c.CreateFilter());
            var saved = Post("SANN", "queryname=Kept&queryobject=2", c => c.SaveEnquiry());
            var header = Post("SANN", "queryname=Kept", c => c.GetQueryHeader());
            Post("SANN", "queryname=Kept", c => c.DeleteEnquiry());
            var gone = Post("SANN", "queryname=Kept", c => c.GetQueryHeader());

            Assert.Equal(true, SearchSite.Field(saved, "data"));
            Assert.Equal("Kept", SearchSite.Field(header, "myQueryName"));
            // Trim lets a padded stored value still equal "2".
            Assert.Equal("2", ((string)SearchSite.Field(header, "myQueryObject")).Trim());
            // Once the enquiry is deleted, its header comes back with an empty name, and its lines
            // are gone too.
            Assert.Equal("", SearchSite.Field(gone, "myQueryName"));
            Assert.Empty(Lines("SANN", "Kept"));
        }

        /// <summary>A filter line changed as the enquiry page's change form posts it (every box, dates dd/MM/yyyy, 01/01/1900 for none, numbers).</summary>
        [Fact]
        public void A_line_is_changed_to_a_date_range_with_the_values_the_change_form_posts()
        {
            // The form posts every box: dates as dd/MM/yyyy with %2F for the slash, 01/01/1900
            // where there is no date, and 0 where there is no number.
            Post("CANN", "queryname=Chg&fieldname=Vendor+ID&operation=Equals&querytype=String&stringfrom=V100&datefrom=01%2F01%2F1900&decimalfrom=0&stringto=&dateto=01%2F01%2F1900&decimalto=0", c => c.CreateFilter());

            var changed = Post("CANN", "queryname=Chg&queryline=1&linkoperation=&fieldname=Creator&operation=Between&querytype=Date&stringfrom=" +
                               "&datefrom=01%2F03%2F2024&decimalfrom=0&stringto=&dateto=31%2F03%2F2024&decimalto=0", c => c.UpdateFilter());

            Assert.Equal("", SearchSite.Field(changed, "error"));
            var line = Assert.Single(Lines("CANN", "Chg"));
            Assert.Equal(new[] { "Creator", "Between", "Date" }, line.Skip(2).Take(3));
            // The values begin at index 6 and must be exactly the two dates of the range, nothing
            // after them.
            Assert.Equal(new[] { "01/03/2024", "31/03/2024" }, line.Skip(6));
        }

        [Fact]
        public void A_line_changed_with_the_date_and_number_boxes_empty_is_saved()
        {
            Post("EANN", "queryname=Emp&fieldname=Vendor+ID&operation=Equals&querytype=String&stringfrom=V100&datefrom=01%2F01%2F1900&decimalfrom=0&stringto=&dateto=01%2F01%2F1900&decimalto=0", c => c.CreateFilter());

            // The date and number boxes are all posted empty, and the change must still be saved
            // with ANN as the string value.
            var changed = Post("EANN", "queryname=Emp&queryline=1&linkoperation=&fieldname=Creator&operation=Equals&querytype=String&stringfrom=ANN&datefrom=&decimalfrom=&stringto=&dateto=&decimalto=", c => c.UpdateFilter());

            Assert.Equal(true, SearchSite.Field(changed, "data"));
            Assert.Equal("ANN", Lines("EANN", "Emp")[0][6]);
        }
    }
}
