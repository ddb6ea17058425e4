/*
 * Serves search-as-you-type lookup lists as JSON for users, expense types, customers, sales
 * territories and dimension codes. Each action loads the whole result of one stored procedure into
 * memory. It keeps the rows whose code or description contains the search text, ignoring case, and
 * numbers the matches from zero. Every row is sent as four strings: its index, the escaped code,
 * the escaped description and the escaped code again. The reply echoes the search text in pg,
 * gives the match count in records, and sets cnt and total to 1 every time, so the whole list
 * arrives as one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;
using System.Web.Caching;
using System.Web.UI.WebControls;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Matches on USERID or USERNAME after trimming the stored values, but stext itself is not
        /// trimmed. An empty stext matches every user, because IndexOf of an empty string returns
        /// 0. A null stext makes IndexOf throw.
        /// </summary>
        public ActionResult GetUsers(String stext)
        {

            // These counters are read inside the Select. ToArray enumerates the query once, so
            // rown and rowID run 0, 1, 2 over the matches only; three matching users out of ten
            // get indices 0 to 2.
            int i = 0; int j= 0;
            String rowID;
            String rec_id;
            String rec_desc;
            String rec_id_hidden;

            // The assignments to the locals inside the array initializer only supply their values
            // to the array, and the locals are overwritten for each row.
            var data = DBUtil.db.eDM_sp_GetUsers().ToArray().Where(items => items.USERID.Trim().IndexOf(stext, StringComparison.CurrentCultureIgnoreCase) >= 0 || items.USERNAME.Trim().IndexOf(stext, StringComparison.CurrentCultureIgnoreCase) >= 0).Select(mylist => new { rown = (i++), row = new String[] { rowID = (j++).ToString(), rec_id = StringHelper.GetSafeJSString(mylist.USERID.ToString()), rec_desc = StringHelper.GetSafeJSString(mylist.USERNAME.ToString()), rec_id_hidden = StringHelper.GetSafeJSString(mylist.USERID.ToString()) } }).ToArray();

            // Both branches of each conditional give 1, so cnt and total stay 1 whether or not
            // anything matched, while records is 0 when nothing matches.
            var jsonData = new
            {
                pg = stext,
                cnt = data.Count() == 0 ? 1 : 1,
                total = data.Count() == 0 ? 1 : 1,
                records = data.Count(),
                rows = data.ToArray()
            };
            // Json without a JsonRequestBehavior argument refuses GET requests, so callers must
            // use POST.
            return Json(jsonData);
        }

        /// <summary>
        /// Filters on eDM_ExpenseType_ID only, not on the description. It trims stext first, so a
        /// null stext throws.
        /// </summary>
        public ActionResult GetExpense(String stext)
        {

            int i = 0; int j = 0;
            String rowID;
            String rec_id;
            String rec_desc;
            String rec_id_hidden;

            IEnumerable<object> data;

            // The property is looked up once by name and then read through reflection for each row
            // in OrderBy. If the result column is renamed, GetProperty returns null and the sort
            // fails.
            System.Reflection.PropertyInfo propertyInfo = typeof(eDM_sp_GetExpenseTypesResult).GetProperty("eDM_ExpenseType_ID");

            // OrderBy runs before Select, so the counters number rows in ID order rather than in
            // the procedure's order.
            data = DBUtil.db.eDM_sp_GetExpenseTypes().ToArray().Where(items => Utils.StringHelper.Contains(items.eDM_ExpenseType_ID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase)).OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { rown = (i++), row = new String[] { rowID = (j++).ToString(), rec_id = StringHelper.GetSafeJSString(mylist.eDM_ExpenseType_ID.ToString()), rec_desc = StringHelper.GetSafeJSString(mylist.DSCRIPTN.ToString()), rec_id_hidden = StringHelper.GetSafeJSString(mylist.eDM_ExpenseType_ID.ToString()) } }).ToArray();
            
            var jsonData = new
            {
                pg = stext,
                cnt = data.Count() == 0 ? 1 : 1,
                total = data.Count() == 0 ? 1 : 1,
                records = data.Count(),
                rows = data.ToArray()
            };

            return Json(jsonData);
        }

        /// <summary>
        /// Same shape as GetExpense but reads eDM_sp_GetAllExpenseTypes, whose result type is a
        /// separate class, hence its own PropertyInfo.
        /// </summary>
        public ActionResult GetAllExpense(String stext)
        {

            int i = 0; int j = 0;
            String rowID;
            String rec_id;
            String rec_desc;
            String rec_id_hidden;

            IEnumerable<object> data;

            System.Reflection.PropertyInfo propertyInfo = typeof(eDM_sp_GetAllExpenseTypesResult).GetProperty("eDM_ExpenseType_ID");

            data = DBUtil.db.eDM_sp_GetAllExpenseTypes().ToArray().Where(items => Utils.StringHelper.Contains(items.eDM_ExpenseType_ID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase)).OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { rown = (i++), row = new String[] { rowID = (j++).ToString(), rec_id = StringHelper.GetSafeJSString(mylist.eDM_ExpenseType_ID.ToString()), rec_desc = StringHelper.GetSafeJSString(mylist.DSCRIPTN.ToString()), rec_id_hidden = StringHelper.GetSafeJSString(mylist.eDM_ExpenseType_ID.ToString()) } }).ToArray();

            var jsonData = new
            {
                pg = stext,
                cnt = data.Count() == 0 ? 1 : 1,
                total = data.Count() == 0 ? 1 : 1,
                records = data.Count(),
                rows = data.ToArray()
            };

            return Json(jsonData);
        }
        /// <summary>
        /// Matches the trimmed text against the customer number or name and keeps the procedure's
        /// row order.
        /// </summary>
        public ActionResult GetCustomers(String stext)
        {

            int i = 0; int j = 0;
            String rowID;
            String rec_id;
            String rec_desc;
            String rec_id_hidden;
            var data = DBUtil.db.eDM_sp_GetCustomers().ToArray().Where(items => Utils.StringHelper.Contains(items.CUSTNMBR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || Utils.StringHelper.Contains(items.CUSTNAME, stext.Trim(), StringComparison.CurrentCultureIgnoreCase)).Select(mylist => new { rown = (i++), row = new String[] { rowID = (j++).ToString(), rec_id = StringHelper.GetSafeJSString(mylist.CUSTNMBR.ToString()), rec_desc = StringHelper.GetSafeJSString(mylist.CUSTNAME.ToString()), rec_id_hidden = StringHelper.GetSafeJSString(mylist.CUSTNMBR.ToString()) } }).ToArray();

            var jsonData = new
            {
                pg = stext,
                cnt = data.Count() == 0 ? 1 : 1,
                total = data.Count() == 0 ? 1 : 1,
                records = data.Count(),
                rows = data.ToArray()
            };

            return Json(jsonData);
        }
        /// <summary>
        /// Matches the territory code or its description and keeps the procedure's row order, with
        /// no sort.
        /// </summary>
        public ActionResult GetSalesTerritories(String stext)
        {

            int i = 0; int j = 0;
            String rowID;
            String rec_id;
            String rec_desc;
            String rec_id_hidden;
            var data = DBUtil.db.eDM_sp_GetSalesTerritories().ToArray().Where(items => Utils.StringHelper.Contains(items.SALSTERR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || Utils.StringHelper.Contains(items.SLTERDSC, stext.Trim(), StringComparison.CurrentCultureIgnoreCase)).Select(mylist => new { rown = (i++), row = new String[] { rowID = (j++).ToString(), rec_id = StringHelper.GetSafeJSString(mylist.SALSTERR.ToString()), rec_desc = StringHelper.GetSafeJSString(mylist.SLTERDSC.ToString()), rec_id_hidden = StringHelper.GetSafeJSString(mylist.SALSTERR.ToString()) } }).ToArray();
            var jsonData = new
            {
                pg = stext,
                cnt = data.Count() == 0 ? 1 : 1,
                total = data.Count() == 0 ? 1 : 1,
                records = data.Count(),
                rows = data.ToArray()
            };

            return Json(jsonData);
        }

        /// <summary>
        /// Matches the dimension code or its description and returns the code in both rec_id and
        /// the hidden column.
        /// </summary>
        public ActionResult GetAACodesbyPosition(String stext)
        {

            int i = 0; int j = 0;
            String rowID;
            String rec_id;
            String rec_desc;
            String rec_id_hidden;

            var data = DBUtil.db.eDM_sp_GetAACodesbyPosition().ToArray().Where(items => Utils.StringHelper.Contains(items.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || Utils.StringHelper.Contains(items.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase)).Select(mylist => new { rown = (i++), row = new String[] { rowID = (j++).ToString(), rec_id = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString()), rec_desc = StringHelper.GetSafeJSString(mylist.aaTrxDimCodeDescr.ToString()), rec_id_hidden = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString()) } }).ToArray();

            var jsonData = new
            {
                pg = stext,
                cnt = data.Count() == 0 ? 1 : 1,
                total = data.Count() == 0 ? 1 : 1,
                records = data.Count(),
                rows = data.ToArray()
            };

            return Json(jsonData);
        }
    }
}
