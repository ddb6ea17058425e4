/*
 * Serves paged, sorted and text-filtered lookups of customers, sales territories and AA codes for
 * one company. Each method has the same shape. It loads the full list from a unit-of-work
 * repository into memory and counts the rows that match the search text. It then picks a sort
 * property by reflection and orders the rows ascending or descending before filtering. Finally it
 * projects each row to an object with an id and a cell string array, writes one page into the ref
 * results and returns the match count.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {

        /// <summary>
        /// Returns the count of all matching customers, not the size of the page, so the caller can
        /// work out how many pages there are; results is only overwritten when the query succeeds.
        /// </summary>
        public int SearchCustomers(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // The repository call sits outside the try, so a failure here propagates to the caller
            // instead of being logged.
            var customers = _expenseUnitOfWork.CustomerRepository.GetCustomers(scompany).ToList();
            int total = customers.Count();
            // Matching is a case-sensitive substring test on customer number or name; with null or
            // empty stext every customer counts.
            if (!string.IsNullOrEmpty(stext))
                total = customers.Where(s => s.CUSTNMBR.Contains(stext) || s.CUSTNAME.Contains(stext)).Count();

            string sort = sord == string.Empty ? "desc" : sord;
            // Only an empty sidx or the literal "rec_id" sorts by customer number; any other
            // value, including null, sorts by customer name.
            string order = sidx == string.Empty ? "CUSTNMBR" : sidx == "rec_id" ? "CUSTNMBR" : "CUSTNAME";

            // The property is looked up once by name and read per row inside the sort key, so
            // order must name a real property of the result type.
            PropertyInfo propertyInfo = typeof(eDM_sp_GetCustomersResult).GetProperty(order);

            try
            {
                // Ordinal comparison is case-sensitive, so "DESC" or null fall through to the
                // ascending branch.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext == null || stext == string.Empty)
                    {
                        // Paging skips (ipage - 1) * irows rows: ipage 3 with irows 10 skips 20
                        // and takes rows 21 to 30; fewer are returned on the last page.
                        results = customers.OrderByDescending(x => propertyInfo.GetValue(x, null)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.CUSTNMBR, i.CUSTNAME, i.TERRITORY, i.PYMTRMID, i.ADDRESS1, i.ADDRESS2, i.ADDRESS3, i.ADDRESS4, i.ZIP, i.COUNTRY, i.COUNTY, i.STATE, i.CITY, i.PHONE1 } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                    else
                    {
                        // Filtering after ordering keeps the sort order of the survivors, and the
                        // filter matches the one used for total, so the page and the count agree.
                        results = customers.OrderByDescending(x => propertyInfo.GetValue(x, null)).Where(s => s.CUSTNMBR.Contains(stext) || s.CUSTNAME.Contains(stext)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.CUSTNMBR, i.CUSTNAME, i.TERRITORY, i.PYMTRMID, i.ADDRESS1, i.ADDRESS2, i.ADDRESS3, i.ADDRESS4, i.ZIP, i.COUNTRY, i.COUNTY, i.STATE, i.CITY, i.PHONE1 } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }

                }
                else
                {
                    if (stext == null || stext == string.Empty)
                    {
                        results = customers.OrderBy(x => propertyInfo.GetValue(x, null)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.CUSTNMBR, i.CUSTNAME, i.TERRITORY, i.PYMTRMID, i.ADDRESS1, i.ADDRESS2, i.ADDRESS3, i.ADDRESS4, i.ZIP, i.COUNTRY, i.COUNTY, i.STATE, i.CITY, i.PHONE1 } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                    else
                    {
                        results = customers.OrderBy(x => propertyInfo.GetValue(x, null)).Where(s => s.CUSTNMBR.Contains(stext) || s.CUSTNAME.Contains(stext)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.CUSTNMBR, i.CUSTNAME, i.TERRITORY, i.PYMTRMID, i.ADDRESS1, i.ADDRESS2, i.ADDRESS3, i.ADDRESS4, i.ZIP, i.COUNTRY, i.COUNTY, i.STATE, i.CITY, i.PHONE1 } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the caller still receives total with
                // results left as it was passed in.
                Logger.Error(ex);
            }

            return total;
        }

        /// <summary>
        /// Same flow as SearchCustomers over sales territories, returning three cells per row:
        /// rec_id, territory code and description.
        /// </summary>
        public int SearchSalesTerr(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            var saleterrs = _salesUnitOfWork.SalesUDFRespository.GetSalesTerr(scompany).ToList();
            int total = saleterrs.Count();
            if (!string.IsNullOrEmpty(stext))
                total = saleterrs.Where(s => s.SLTERDSC.Contains(stext) || s.SALSTERR.Contains(stext)).Count();

            string sort = sord == string.Empty ? "desc" : sord;
            // An empty or "rec_id" sidx sorts by territory code; anything else sorts by
            // description.
            string order = sidx == string.Empty ? "SALSTERR" : sidx == "rec_id" ? "SALSTERR" : "SLTERDSC";

            PropertyInfo propertyInfo = typeof(eDM_sp_GetSalesTerritoriesResult).GetProperty(order);

            try
            {
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext == null || stext == string.Empty)
                    {
                        results = saleterrs.OrderByDescending(x => propertyInfo.GetValue(x, null)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.SALSTERR, i.SLTERDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                    else
                    {
                        results = saleterrs.OrderByDescending(x => propertyInfo.GetValue(x, null)).Where(s => (s.SLTERDSC.Contains(stext) || s.SALSTERR.Contains(stext))).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.SALSTERR, i.SLTERDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }

                }
                else
                {
                    if (stext == null || stext == string.Empty)
                    {
                        results = saleterrs.OrderBy(x => propertyInfo.GetValue(x, null)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.SALSTERR, i.SLTERDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                    else
                    {
                        results = saleterrs.OrderBy(x => propertyInfo.GetValue(x, null)).Where(s => s.SLTERDSC.Contains(stext) || s.SALSTERR.Contains(stext)).Select(i => new { id = i.rec_id, cell = new string[] { i.rec_id.ToString(), i.SALSTERR, i.SLTERDSC } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return total;
        }

        /// <summary>
        /// Same flow over AA codes, filtered by account and section; acct must be non-null because
        /// it is trimmed before the try.
        /// </summary>
        public int SearchAACodes(string sidx, string sord, string scompany, int aaSection, string acct, string stext, int ipage, int irows, ref Array results)
        {
            // Surrounding spaces on acct are removed before the lookup so padded account numbers
            // still match.
            var aaCodes = _invoiceUnitOfWork.AARepository.GetAACodes(scompany, acct.Trim(), aaSection).ToList();
            int total = aaCodes.Count();
            if (!string.IsNullOrEmpty(stext))
                total = aaCodes.Where(s => s.aaTrxDimCode.Contains(stext) || s.aaTrxDimCodeDescr.Contains(stext)).Count();

            string sort = sord == string.Empty ? "desc" : sord;
            // An empty or "rec_id" sidx sorts by dimension code; any other value sorts by code
            // description.
            string order = sidx == string.Empty ? "aaTrxDimCode" : sidx == "rec_id" ? "aaTrxDimCode" : "aaTrxDimCodeDescr";

            PropertyInfo propertyInfo = typeof(eDM_sp_GetAACodesbyPositionResult).GetProperty(order);

            try
            {
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext == null || stext == string.Empty)
                    {
                        // Rows here are keyed by ZID rather than rec_id, and ZID is also the first
                        // cell.
                        results = aaCodes.OrderByDescending(x => propertyInfo.GetValue(x, null)).Select(i => new { id = i.ZID, cell = new string[] { i.ZID.ToString(), i.aaTrxDimCode, i.aaTrxDimCodeDescr } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                    else
                    {
                        results = aaCodes.OrderByDescending(x => propertyInfo.GetValue(x, null)).Where(s => s.aaTrxDimCode.Contains(stext) || s.aaTrxDimCodeDescr.Contains(stext)).Select(i => new { id = i.ZID, cell = new string[] { i.ZID.ToString(), i.aaTrxDimCode, i.aaTrxDimCodeDescr } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }

                }
                else
                {
                    if (stext == null || stext == string.Empty)
                    {
                        results = aaCodes.OrderBy(x => propertyInfo.GetValue(x, null)).Select(i => new { id = i.ZID, cell = new string[] { i.ZID.ToString(), i.aaTrxDimCode, i.aaTrxDimCodeDescr } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                    else
                    {
                        results = aaCodes.OrderBy(x => propertyInfo.GetValue(x, null)).Where(s => s.aaTrxDimCode.Contains(stext) || s.aaTrxDimCodeDescr.Contains(stext)).Select(i => new { id = i.ZID, cell = new string[] { i.ZID.ToString(), i.aaTrxDimCode, i.aaTrxDimCodeDescr } }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // On failure this still returns the filtered count even though no page was produced.
            return total;
        }
    }
}
