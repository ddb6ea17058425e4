/*
 * These methods back a paged search over a user's saved eDMQuery records. Each one filters the
 * records fetched through _queriesUnitOfWork by user and by QueryObject value. When a search text
 * is given, it then keeps rows whose name or comment contains that text. It cuts out one page and
 * hands the page back through the ref results array as objects of the form {index, Cell}, where
 * Cell holds record ID, name and comment. The return value is a row total computed before paging.
 * The methods share no state beyond the unit of work, so they can be called in any order.
 */
namespace RequisitionsManagement.Controllers
{
    using System;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using mproveAnalytics;
    using Models.Interfaces.UnitOfWork;
    using Models.ViewModels;

    public partial class SearchRecordsController : BaseController
    {

        /// <summary>
        /// Method to Search the queries .
        /// </summary>
        public int SearchQueries(string sidx, string sord, string userid, string stext, int ipage, int irows, ref System.Array results)
        {
            // QueryObject is read as an integer and kept when it is below 3, so this takes in both
            // the "1" and the "2" rows that the two ByID methods fetch separately; userid and the
            // stored USERID are compared after trimming both.
            Expression<Func<eDMQuery, bool>> predicate = q => q.USERID.Trim() == userid.Trim() && Convert.ToInt32(q.QueryObject) < 3;
            var resultsInfo = _queriesUnitOfWork.QueryRepository.Get(predicate, null);

            // This count, and the one under it, run outside the try below, so anything they throw
            // reaches the caller instead of being logged.
            int totalrecords = resultsInfo.Count();
            // With a search text, this count replaces the one above: it counts the rows the
            // filter above keeps whose name or comment holds stext, as the pages list them.
            if (!string.IsNullOrEmpty(stext))
                totalrecords = resultsInfo.Count(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext)));
            var order = sord == string.Empty ? "desc" : sord;
            // The sort column is QueryName when sidx is empty or "rec_id", and QueryObject for any
            // other value; sidx "rec_id" therefore sorts by name, not by RecordID.
            var orderBy = sidx == string.Empty ? "QueryName" : sidx == "rec_id" ? "QueryName" : "QueryObject";
            // The chosen property is read by reflection from each row while sorting, so the sort
            // key is the raw property value.
            var propertyInfo = typeof (eDMQuery).GetProperty(orderBy);
            try
            {
                System.Array twodstr;

                //Get the Record based on Page and Orderby.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {

                    // Only the exact lowercase "desc" reaches this branch. The text filter runs
                    // after the sort, so index counts positions in the filtered, sorted sequence.
                    // Because index is assigned before Skip, it keeps counting across pages: with
                    // ipage 3 and irows 20, Skip passes over 40 rows and the page carries index 40
                    // to 59. Cell holds the record ID, the name and the comment, and
                    // Convert.ToString turns a null comment into an empty string.
                    if (stext == null || stext == string.Empty)
                        twodstr = resultsInfo.OrderByDescending(q => propertyInfo.GetValue(q, null)).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        twodstr = resultsInfo.OrderByDescending(q => propertyInfo.GetValue(q, null)).Where(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext))).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {

                    // Any sord other than the exact "desc", an empty one included, sorts ascending
                    // by the same column.
                    if (stext == null || stext == string.Empty)
                        twodstr = resultsInfo.OrderBy(q => propertyInfo.GetValue(q, null)).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        twodstr = resultsInfo.OrderBy(q => propertyInfo.GetValue(q, null)).Where(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext))).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                // results is replaced only after the whole page is built, so a failure leaves the
                // caller's array as it was passed in.
                results = twodstr;
            }

            catch (Exception ex)
            {
                // After logging, the method still returns totalrecords, so the caller gets a count
                // alongside whatever results held before.
                Logger.Error(ex, null);
            }
            return totalrecords;
        }

        /// <summary>
        /// Method to Search the records .
        /// </summary>
        public int GetRequisitionQueryByID(string userid, string stext, int ipage, int irows, ref System.Array results)
        {
            // Only rows with QueryObject exactly "2" are kept here, and no sort is applied, so
            // pages follow the order the repository yields.
            Expression<Func<eDMQuery, bool>> predicate = q => q.USERID.Trim() == userid.Trim() && q.QueryObject == "2";
            var resultsInfo = _queriesUnitOfWork.QueryRepository.Get(predicate, null);

            // This total is not narrowed by stext: it always counts every type "2" row of the
            // user, even when the page below is filtered.
            int totalrecords = resultsInfo.Count();

            // With a text, rows are filtered before Select, so index counts positions among
            // matching rows; Skip((ipage - 1) * irows) then picks the page.
            try
            {
                System.Array twodstr;

                //Get the Record based on Page and Orderby.
                if (stext == null || stext == string.Empty)
                    twodstr = resultsInfo.Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                else
                    twodstr = resultsInfo.Where(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext))).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                results = twodstr;
            }

            catch (Exception ex)
            {
                // On failure the error is logged, results keeps the caller's value, and the
                // unfiltered total is still returned.
                Logger.Error(ex, null);
            }
            return totalrecords;
        }

        /// <summary>
        /// Works like SearchQueries, except that the caller chooses the QueryObject value through
        /// type instead of taking every value below 3.
        /// </summary>
        public int SearchRequisitionQueries(string sidx, string sord, string userid, string stext, int ipage, int irows, string type, ref System.Array results)
        {
            // type is trimmed but the stored QueryObject is not, so a stored value with padding
            // never matches.
            Expression<Func<eDMQuery, bool>> predicate = q => q.USERID.Trim() == userid.Trim() && q.QueryObject == type.Trim();
            var resultsInfo = _queriesUnitOfWork.QueryRepository.Get(predicate, null);

            int totalrecords = resultsInfo.Count();
            // With a search text, the count covers the rows the filter above keeps whose name or comment holds stext.
            if (!string.IsNullOrEmpty(stext))
                totalrecords = resultsInfo.Count(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext)));
            var order = sord == string.Empty ? "desc" : sord;
            // Same column choice as in SearchQueries: an empty sidx or "rec_id" sorts by
            // QueryName, and any other value sorts by QueryObject.
            var orderBy = sidx == string.Empty ? "QueryName" : sidx == "rec_id" ? "QueryName" : "QueryObject";
            var propertyInfo = typeof(eDMQuery).GetProperty(orderBy);
            try
            {
                System.Array twodstr;

                //Get the Record based on Page and Orderby.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {

                    // Sorting, then the optional text filter, then index numbering before Skip and
                    // Take follow the same order as in SearchQueries, so index runs on across
                    // pages.
                    if (stext == null || stext == string.Empty)
                        twodstr = resultsInfo.OrderByDescending(q => propertyInfo.GetValue(q, null)).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        twodstr = resultsInfo.OrderByDescending(q => propertyInfo.GetValue(q, null)).Where(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext))).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {

                    if (stext == null || stext == string.Empty)
                        twodstr = resultsInfo.OrderBy(q => propertyInfo.GetValue(q, null)).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        twodstr = resultsInfo.OrderBy(q => propertyInfo.GetValue(q, null)).Where(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext))).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                
                // Assigned only when the page was built without error.
                results = twodstr;
            }

            catch (Exception ex)
            {
                Logger.Error(ex, null);
            }
            return totalrecords;
        }

        /// <summary>
        /// Method to Search the records .
        /// </summary>
        public int GetInvoiceQueryByID(string userid, string stext, int ipage, int irows, ref System.Array results)
        {
            // Same as GetRequisitionQueryByID, but it keeps rows with QueryObject exactly "1".
            Expression<Func<eDMQuery, bool>> predicate = q => q.USERID.Trim() == userid.Trim() && q.QueryObject == "1";
            var resultsInfo = _queriesUnitOfWork.QueryRepository.Get(predicate, null);

            // As in GetRequisitionQueryByID, this total ignores stext and counts all of the user's
            // type "1" rows.
            int totalrecords = resultsInfo.Count();

            try
            {
                System.Array twodstr;

                //Get the Record based on Page and Orderby.
                if (stext == null || stext == string.Empty)
                    twodstr = resultsInfo.Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                else
                    twodstr = resultsInfo.Where(q => (q.QueryName != null && q.QueryName.Contains(stext)) || (q.Comment != null && q.Comment.Contains(stext))).Select((q, i) => new { index = i, Cell = new[] { q.RecordID.ToString(), q.QueryName.ToString(), Convert.ToString(q.Comment) } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                results = twodstr;
            }

            catch (Exception ex)
            {
                Logger.Error(ex, null);
            }
            // The total is returned whether or not paging succeeded; on failure results is left as
            // it came in.
            return totalrecords;
        }
    }
}
