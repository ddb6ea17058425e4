/*
 * Serves paged, sorted and text-filtered lookup lists for saved invoice queries, companies, tax
 * details and currencies, and each method follows the same pattern. A method loads its source rows
 * and counts those that match the search text, and for tax details a type. It then picks a sort
 * property by reflection from the requested column and orders ascending unless the sort order is
 * exactly "desc". Each row is projected into an anonymous { i, cell } object whose cell is a
 * string array, and one page is cut with Skip and Take. The page goes into the ref results array,
 * and the filtered row count is returned so the caller can size its pager.
 */
#region NameSpaces

using System;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;
using mproveAnalytics;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;







#endregion

namespace RequisitionsManagement.Controllers
{
    #region Class - Search Records Controller

    public partial class SearchRecordsController : BaseController
    {
        #region Variables, Repositories and Services


        #endregion

        #region Create Entities,UnitOfWork and Repositories

        #region Communication Methods

        /* Search for Invoice - Queries */

        public int SearchInvoiceQueries(string sidx, string sord, string userid,string stext, int ipage, int irows,ref Array results)
        {
            // Only rows whose trimmed USERID equals the trimmed userid and whose QueryObject is
            // the string "1" are used. userid must not be null, because Trim is called on it
            // before the try block.
            var slist = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == userid.Trim() && q.QueryObject == "1");
            // Counts all of the user's queries. This count is replaced below whenever stext is not
            // null.
            var totalRows = slist.Count();

            //filter and return to the list
            if (stext != null)
            totalRows = slist.Where(q => q.QueryName.Contains(stext)).Count();

            var defaultSidx = "desc";
            var sortIndex = sord == string.Empty ? defaultSidx : sord;

            // An empty sidx or "rec_id" sorts by QueryName. Any other value, null included, sorts
            // by QueryObject.
            var property = sidx == string.Empty ? "QueryName" : (sidx == "rec_id" ? "QueryName" : "QueryObject");
            // The property is looked up by name once and then read for each row through
            // reflection, so the sort key is typed as object.
            PropertyInfo propertyInfo = typeof(eDMQuery).GetProperty(property);

            try
            {
                    // j numbers rows as Select projects them. Because Select runs before Skip, the
                    // numbering counts skipped rows as well.
                    var j = 0;

                    // Any sord other than exactly "desc" sorts ascending, because the comparison
                    // is ordinal and case-sensitive. So "DESC", "asc" and null all give ascending
                    // order. With search text, QueryName must contain it case-sensitively, which
                    // is the same test the count uses. The cell array keeps this fixed column
                    // order, and callers read it by position.
                    results = string.Compare(sord, "desc", StringComparison.Ordinal) != 0 ?
                      (string.IsNullOrEmpty(stext)
                          ? slist.OrderBy(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { Convert.ToString(q.REQ_REC_ID), Convert.ToString(q.SERIAL_NO), q.USERID, q.QueryName, q.QueryObject, q.TABLENAME, q.ReportPath, Convert.ToString(q.Particulars), Convert.ToString(q.Departments), Convert.ToString(q.Vendors), Convert.ToString(q.DocumentType), Convert.ToString(q.TransactionTypes), Convert.ToString(q.Statuses), Convert.ToString(q.PostingStatuses), Convert.ToString(q.PostImagewithTransaction), Convert.ToString(q.ShowTransactions), Convert.ToString(q.ShowImages) } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                          : slist.OrderBy(q => propertyInfo.GetValue(q, null)).Where(q => q.QueryName.Contains(stext)).Select(q => new { i = j++, cell = new string[] { Convert.ToString(q.REQ_REC_ID), Convert.ToString(q.SERIAL_NO), q.USERID, q.QueryName, q.QueryObject, q.TABLENAME, q.ReportPath, Convert.ToString(q.Particulars), Convert.ToString(q.Departments), Convert.ToString(q.Vendors), Convert.ToString(q.DocumentType), Convert.ToString(q.TransactionTypes), Convert.ToString(q.Statuses), Convert.ToString(q.PostingStatuses), Convert.ToString(q.PostImagewithTransaction), Convert.ToString(q.ShowTransactions), Convert.ToString(q.ShowImages) } }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                          : (string.IsNullOrEmpty(stext)
                              ? slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { Convert.ToString(q.REQ_REC_ID), Convert.ToString(q.SERIAL_NO), q.USERID, q.QueryName, q.QueryObject, q.TABLENAME, q.ReportPath, Convert.ToString(q.Particulars), Convert.ToString(q.Departments), Convert.ToString(q.Vendors), Convert.ToString(q.DocumentType), Convert.ToString(q.TransactionTypes), Convert.ToString(q.Statuses), Convert.ToString(q.PostingStatuses), Convert.ToString(q.PostImagewithTransaction), Convert.ToString(q.ShowTransactions), Convert.ToString(q.ShowImages) } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                              : slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Where(q => q.QueryName.Contains(stext)).Select(q => new { i = j++, cell = new string[] { Convert.ToString(q.REQ_REC_ID), Convert.ToString(q.SERIAL_NO), q.USERID, q.QueryName, q.QueryObject, q.TABLENAME, q.ReportPath, Convert.ToString(q.Particulars), Convert.ToString(q.Departments), Convert.ToString(q.Vendors), Convert.ToString(q.DocumentType), Convert.ToString(q.TransactionTypes), Convert.ToString(q.Statuses), Convert.ToString(q.PostingStatuses), Convert.ToString(q.PostImagewithTransaction), Convert.ToString(q.ShowTransactions), Convert.ToString(q.ShowImages) } }).Skip((ipage - 1) * irows).Take(irows).ToArray());


            }
            catch (Exception ex)
            {
                // If this step fails, results keeps whatever the caller passed in, and totalRows
                // is still returned.
                Logger.Error(ex);
            }
             // This is the matching row count, not a page count. For example, 45 matches at 10
             // rows per page lets the caller show 5 pages.
             return totalRows;
        }

        /* Search for Invoice - Queries ends */


        /* Search for Company  */

        public int SearchCompanies(string sidx, string sord, string stext, int ipage, int irows, 
            ref Array results)
        {
            // ToList loads every company into memory, so the counting, filtering, sorting and
            // paging below all run on that list.
            var slist = _unitOfWork.CompanyRepository.Get().ToList();
            // This count is kept when stext is null. An empty stext also matches every name,
            // because Contains("") is true.
            var totalRows = slist.Count();

            //filter and return to the list
            if (stext != null)
            totalRows = slist.Where(q => q.CMPNYNAM.ToLower().Contains(stext.ToLower())).Count();
           
            var defaultSidx = "desc";
            var sortIndex = sord == string.Empty ? defaultSidx : sord;

            // An empty sidx or "rec_id" sorts by INTERID. Anything else sorts by CMPNYNAM.
            var property = sidx == string.Empty ? "INTERID" : (sidx == "rec_id" ? "INTERID" : "CMPNYNAM");
            PropertyInfo propertyInfo = typeof(Company).GetProperty(property);

            try
            {
                // Example: with ipage = 3 and irows = 10, Select numbers rows 0 to 29 while Skip
                // drops the first 20. The returned rows therefore carry i = 20 to 29.
                var j = 0;

                // The name match is case-insensitive because both sides are lowercased, which is
                // the same test used for totalRows. Each cell holds INTERID and then CMPNYNAM.
                // Skip((ipage - 1) * irows) makes ipage one-based.
                results = string.Compare(sord, "desc", StringComparison.Ordinal) != 0 ?
                    (string.IsNullOrEmpty(stext)
                        ? slist.OrderBy(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { q.INTERID, q.CMPNYNAM } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : slist.OrderBy(q => propertyInfo.GetValue(q, null)).Where(q => q.CMPNYNAM.ToLower().Contains(stext.ToLower())).Select(q => new { i = j++, cell = new string[] { q.INTERID, q.CMPNYNAM } }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                    : (string.IsNullOrEmpty(stext)
                            ? slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { q.INTERID, q.CMPNYNAM } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                            : slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Where(q => q.CMPNYNAM.ToLower().Contains(stext.ToLower())).Select(q => new { i = j++, cell = new string[] { q.INTERID, q.CMPNYNAM } }).Skip((ipage - 1) * irows).Take(irows).ToArray());

            }
            catch (Exception ex)
            {
                // An exception is logged and not rethrown, so results may stay unset while the
                // count is still returned.
                Logger.Error(ex);
            }
            // This is the count of companies matching stext, or of all companies when stext is
            // null.
            return totalRows;
        }

        /* Search for Companies ends */

        #endregion
        #region Exceptions

        /* Search for Tax - Details  */

        public int SearchTaxDetails(string sfield, string sidx, string sord, string scompany, string stext, int ipage, int irows,
             short type, ref Array results)
        {
            // An empty sfield is sent to getTaxDetails as "0". A null sfield is not equal to ""
            // and is passed on as null. The rows are materialised so that later filters run in
            // memory.
            var slist = sfield != "" 
                ? _expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(scompany, sfield).ToList()
                : _expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(scompany, "0").ToList();
            // This count matches stext against the description and keeps only rows of the given type.
            var totalRows = slist.Count();

            //filter and return to the list
            totalRows = slist.Where(e => e.TXDTLDSC.ToLower().Contains((stext ?? string.Empty).ToLower()) && e.TAXSTPTP == type).Count();
           
            var defaultSidx = "desc";
            var sortIndex = sord == string.Empty ? defaultSidx : sord;

            // An empty sidx or "rec_id" sorts by TAXDTLID. Any other value sorts by TXDTLDSC.
            var property = sidx == string.Empty ? "TAXDTLID" : (sidx == "rec_id" ? "TAXDTLID" : "TXDTLDSC");
            PropertyInfo propertyInfo = typeof(eDM_sp_GetTaxDetailsResult).GetProperty(property);

            try
            {
                // As in the other searches, i counts from the start of the filtered sequence, not
                // from the start of the page.
                var j = 0;

                // Every branch keeps only rows whose TAXSTPTP equals type, so the page and
                // totalRows come from the same set. Without search text only the type filter
                // applies, which matches the count because it treats null text as empty. In the
                // text branches, ordering comes before Where, and Where keeps that order.
                results = string.Compare(sord, "desc", StringComparison.Ordinal) != 0 ?
                    (string.IsNullOrEmpty(stext)
                        ? slist.Where(e => e.TAXSTPTP == type).OrderBy(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { q.TAXDTLID, q.TXDTLDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : slist.OrderBy(q => propertyInfo.GetValue(q, null)).Where(e => e.TXDTLDSC.ToLower().Contains(stext.ToLower()) && e.TAXSTPTP == type).Select(q => new { i = j++, cell = new string[] { q.TAXDTLID, q.TXDTLDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                    : (string.IsNullOrEmpty(stext)
                            ? slist.Where(e => e.TAXSTPTP == type).OrderByDescending(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { q.TAXDTLID, q.TXDTLDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                            : slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Where(e => e.TXDTLDSC.ToLower().Contains(stext.ToLower()) && e.TAXSTPTP == type).Select(q => new { i = j++, cell = new string[] { q.TAXDTLID, q.TXDTLDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray());

            }
            catch (Exception ex)
            {
                // Failures while sorting or paging are logged. Failures while loading tax details
                // happen before the try and reach the caller.
                Logger.Error(ex);
            }
            // This is the number of rows of the given type whose description contains stext.
            return totalRows;
        }

        /* Search for Tax - Details ends */

      
        /* Search for Lookup All Currency  */

        public int SearchAllCurrencies(string sidx, string sord, string stext, int ipage, int irows, ref Array results)
        {
            // It starts at zero, so a failure anywhere in the try block, including loading the
            // currencies, returns 0.
            var totalRows = 0;

            // Unlike the other searches, loading and counting sit inside the try, so errors there
            // are logged instead of thrown.
            try
            {
                // All currencies are loaded into memory before they are filtered and paged.
                var slist = _unitOfWork.CompanyRepository.GetAllCurrencies().ToList();
                // This count stands when stext is null. Otherwise it is narrowed by the
                // description match below.
                totalRows = slist.Count();

                //filter and return to the list
                if (stext != null)
                totalRows = slist.Where(e => e.CRNCYDSC.ToLower().Contains(stext.ToLower())).Count();

                var defaultSidx = "desc";
                var sortIndex = sord == string.Empty ? defaultSidx : sord;

                // An empty sidx or "rec_id" sorts by CURNCYID. Any other value sorts by CRNCYDSC.
                var property = sidx == string.Empty ? "CURNCYID" : (sidx == "rec_id" ? "CURNCYID" : "CRNCYDSC");
                PropertyInfo propertyInfo = typeof(eDM_sp_GetAllCurrenciesResult).GetProperty(property);

                var j = 0;

                // The description match is case-insensitive, in line with the count above. Each
                // cell is CURNCYID and then CRNCYDSC, and the page size is irows with a one-based
                // ipage.
                results = string.Compare(sord, "desc", StringComparison.Ordinal) != 0 ?
                    (string.IsNullOrEmpty(stext)
                        ? slist.OrderBy(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { q.CURNCYID, q.CRNCYDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : slist.OrderBy(q => propertyInfo.GetValue(q, null)).Where(e => e.CRNCYDSC.ToLower().Contains(stext.ToLower())).Select(q => new { i = j++, cell = new string[] { q.CURNCYID, q.CRNCYDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                    : (string.IsNullOrEmpty(stext)
                            ? slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Select(q => new { i = j++, cell = new string[] { q.CURNCYID, q.CRNCYDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                            : slist.OrderByDescending(q => propertyInfo.GetValue(q, null)).Where(e => e.CRNCYDSC.ToLower().Contains(stext.ToLower())).Select(q => new { i = j++, cell = new string[] { q.CURNCYID, q.CRNCYDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray());

            }
            catch (Exception ex)
            {
                // Any failure is logged here, and results stays as the caller supplied it.
                Logger.Error(ex);
            }
            // This is zero if loading failed. Otherwise it is the number of currencies whose
            // description contains stext.
            return totalRows;
        }

        /* Search for Lookup - All Currency ends */
        #endregion
        #endregion
    }
    #endregion
}
