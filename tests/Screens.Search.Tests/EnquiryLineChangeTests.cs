using System.Collections;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// A filter line of a saved enquiry changed as the enquiry page's change form posts it (every
    /// box, dates dd/MM/yyyy, 01/01/1900 for none, numbers).
    /// </summary>
    [Collection("site")]
    public class EnquiryLineChangeTests
    {
        private static object Post(string query, System.Func<EnquiryDetailsController, ActionResult> action)
        {
            return ((JsonResult)action(SearchSite.Controller<EnquiryDetailsController>("CANN", query))).Data;
        }

        [Fact]
        public void A_line_is_changed_to_a_date_range_with_the_values_the_change_form_posts()
        {
            Post("queryname=Chg&fieldname=Vendor+ID&operation=Equals&querytype=String&stringfrom=V100&datefrom=01%2F01%2F1900&decimalfrom=0&stringto=&dateto=01%2F01%2F1900&decimalto=0", c => c.CreateFilter());

            var changed = Post("queryname=Chg&queryline=1&linkoperation=&fieldname=Creator&operation=Between&querytype=Date&stringfrom=" +
                               "&datefrom=01%2F03%2F2024&decimalfrom=0&stringto=&dateto=31%2F03%2F2024&decimalto=0", c => c.UpdateFilter());
            var rows = (IEnumerable)SearchSite.Field(Post("queryname=Chg", c => c.GetQueries(null, null, 1, 10)), "rows");

            Assert.Equal("", SearchSite.Field(changed, "error"));
            var line = (string[])SearchSite.Field(Assert.Single(rows.Cast<object>()), "cell");
            Assert.Equal(new[] { "Creator", "Between", "Date" }, line.Skip(2).Take(3));
            Assert.Equal(new[] { "01/03/2024", "31/03/2024" }, line.Skip(6));
        }
    }
}
