/*
 * Pages three in-memory lookups for a company: cost categories, and company sites twice. Each
 * method loads the full list and works out a record count. It picks a sort property by reflection
 * from the sort index, filters case-insensitively on a code and a description when there is search
 * text, sorts, and projects one page into the caller's ref array. Each row is an anonymous object
 * with a numeric id and a string cell array of row number, code and description. The methods
 * return the count, not the rows, and a failure inside the paging query is logged rather than
 * thrown.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Data;
using System.Reflection;

//for using Regular Expressions
using System.Data.SqlTypes;


namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {

        //Search for cost categories possible given some non-order specific filter
        public int SearchAllCostCategories(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // The company's list is loaded into memory once, and the count and every query branch
            // below work on it. The repository call and the counting run outside the try block, so
            // exceptions there go to the caller.
            var vary = _unitOfWork.ProjectRepository.GetAllCostCategories(scompany).ToList();
            // This first count holds only for a null stext (the search box's hint); otherwise the
            // next line overwrites it with the filtered count.
            var totalRecords = vary.Count();
            // A row matches when its name or its ID contains stext, ignoring case. Because &&
            // binds tighter than ||, each null check guards only its own field. An empty stext
            // matches any row with at least one non-null field, so this count can be lower than
            // the unfiltered list that is paged for that case.
            if (stext != null)
            totalRecords = vary.Where(ac =>
                (ac.PACOSTCATNME != null) &&
                (ac.PACOSTCATNME.ToLower().Contains(stext.ToLower())) ||
                (ac.PACOSTCATID != null) &&
                (ac.PACOSTCATID.ToLower().Contains(stext.ToLower()))).Count();

            var weight = sord == string.Empty ? "desc" : sord;
            // An empty or "rec_id" sort index sorts by ID, and any other value sorts by name. For
            // example, sidx "name" gives PACOSTCATNME, and a null sidx also gives PACOSTCATNME
            // because null equals neither test.
            var valueName = sidx == string.Empty ? "PACOSTCATID" : (sidx == "rec_id" ? "PACOSTCATID" : "PACOSTCATNME");
            // Sorting reads this property by reflection for every row. The values are compared as
            // objects with the default comparer, so null values come first in ascending order.
            PropertyInfo propertyInfo = typeof(eDM_sp_GetAllCostCategoriesResult).GetProperty(valueName);

            try
            {
                // j feeds the row id and i the first cell, and both go up once per projected row,
                // so they stay equal. The projection also runs for each row that Skip passes over,
                // so numbering counts from the start of the sorted list: page 2 with 10 rows
                // starts at id 11.
                int i = 0, j = 0;
                
                // There are four branches. The order is ascending unless sord is exactly "desc" by
                // ordinal comparison, so "DESC", empty and null all sort ascending. The rows are
                // unfiltered when stext is null or empty. The where clause comes after orderby,
                // but Where keeps order, so the page stays sorted. With ipage 3 and irows 20,
                // Skip(40) passes 40 rows and Take returns up to 20. A page past the end gives an
                // empty array, and ipage 0 gives a negative skip, which starts at the first row.
                results = (
                    
                        (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                            ? ((((stext == null || stext == string.Empty))
                                ? (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null)
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.PACOSTCATID),
                                            Convert.ToString(s.PACOSTCATNME),
			                            }
                                    }).Skip((ipage - 1)*irows).Take(irows).ToArray()
                                : (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null)
                                    where
                                        (s.PACOSTCATID != null && s.PACOSTCATID.ToLower().Contains(stext.ToLower()))
                                        ||
                                        (s.PACOSTCATNME != null && s.PACOSTCATNME.ToLower().Contains(stext.ToLower()))
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.PACOSTCATID),
                                            Convert.ToString(s.PACOSTCATNME),
			                            }
                                    }).Skip((ipage - 1)*irows).Take(irows).ToArray())
                        )
                            : ((((stext == null || stext == string.Empty))
                                ? (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null) descending 
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.PACOSTCATID),
                                            Convert.ToString(s.PACOSTCATNME),
			                            }
                                    }).Skip((ipage - 1)*irows).Take(irows).ToArray()
                                            : (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null) descending 
                                    where
                                    (s.PACOSTCATID != null && s.PACOSTCATID.ToLower().Contains(stext.ToLower()))
                                    ||
                                    (s.PACOSTCATNME != null && s.PACOSTCATNME.ToLower().Contains(stext.ToLower()))
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.PACOSTCATID),
                                            Convert.ToString(s.PACOSTCATNME),
			                            }
                                    }).Skip((ipage - 1)*irows).Take(irows).ToArray())
                        )
                    );

            }
            catch (Exception ex)
            {
                // Only the paging query is guarded. On failure, results keeps whatever the caller
                // passed in, and the count computed above is still returned.
                Logger.Error(ex);
            }

            // This is the full list size for a null stext and the filtered count otherwise, so it
            // is the total across all pages, not the size of results.
            return totalRecords;
        }

        /// <summary>
        /// Pages the company's site list with the same sort and filter rules as SearchSites. The
        /// returned count is always the size of the whole list, even when stext filters the rows.
        /// </summary>
        public int GetSiteByID(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            var vary = _unitOfWork.CompanyRepository.GetAvailableSites(scompany).ToList();
            var totalRecords = vary.Count();

            var weight = sord == string.Empty ? "desc" : sord;
            // An empty or "rec_id" sort index sorts by LOCNCODE, and anything else, null included,
            // sorts by LOCNDSCR.
            var valueName = sidx == string.Empty ? "LOCNCODE" : (sidx == "rec_id" ? "LOCNCODE" : "LOCNDSCR");
            PropertyInfo propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty(valueName);

            try
            {
                // One counter serves both fields. The initializer evaluates id = ++i first, and
                // the cell then reads the already incremented i, so id 1 carries row number "1".
                // Skipped rows also advance i.
                int i = 0;
                results = (

                        (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                            ? ((((stext == null || stext == string.Empty))
                                ? (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null)
                                    select new
                                    {
                                        id = ++i,
                                        cell = new[]
			                            {
				                            Convert.ToString(i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                                : (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null)
                                    where
                                        (s.LOCNCODE != null && s.LOCNCODE.ToLower().Contains(stext.ToLower()))
                                        ||
                                        (s.LOCNDSCR != null && s.LOCNDSCR.ToLower().Contains(stext.ToLower()))
                                    select new
                                    {
                                        id = ++i,
                                        cell = new[]
			                            {
				                            Convert.ToString(i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                        )
                            : ((((stext == null || stext == string.Empty))
                                ? (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null) descending
                                    select new
                                    {
                                        id = ++i,
                                        cell = new[]
			                            {
				                            Convert.ToString(i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                                            : (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null) descending
                                    where
                                    (s.LOCNCODE != null && s.LOCNCODE.ToLower().Contains(stext.ToLower()))
                                    ||
                                    (s.LOCNDSCR != null && s.LOCNDSCR.ToLower().Contains(stext.ToLower()))
                                    select new
                                    {
                                        id = ++i,
                                        cell = new[]
			                            {
				                            Convert.ToString(i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                        )
                    );

            }
            catch (Exception ex)
            {
                // This logs and falls through. results is not assigned by this call, and
                // totalRecords is returned either way.
                Logger.Error(ex);
            }

            return totalRecords;
        }

        /// <summary>
        /// Runs the same pipeline as SearchAllCostCategories over the company's sites, with
        /// LOCNCODE as the code column and LOCNDSCR as the description.
        /// </summary>
        public int SearchSites(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            var vary = _unitOfWork.CompanyRepository.GetAvailableSites(scompany).ToList();
            // This value is replaced by the filtered count below, unless stext is null.
            var totalRecords = vary.Count();
            // Counts rows whose description or code contains stext, ignoring case. This is the
            // same test the filtered query branches use, so for a non-empty stext the count
            // matches the rows being paged.
            if (stext != null)
            totalRecords = vary.Where(ac =>
                (ac.LOCNDSCR != null) &&
                (ac.LOCNDSCR.ToLower().Contains(stext.ToLower())) ||
                (ac.LOCNCODE != null) &&
                (ac.LOCNCODE.ToLower().Contains(stext.ToLower()))).Count();

            var weight = sord == string.Empty ? "desc" : sord;
            var valueName = sidx == string.Empty ? "LOCNCODE" : (sidx == "rec_id" ? "LOCNCODE" : "LOCNDSCR");
            // The property is read by reflection for each row while sorting. Null values come
            // first in ascending order.
            PropertyInfo propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty(valueName);

            try
            {
                // These are the same two counters as in the cost category search: id and the first
                // cell stay equal and keep counting across skipped rows.
                int i = 0, j = 0;
                // The order is ascending unless sord is exactly "desc", and rows are filtered only
                // when stext is non-empty. With 45 matching sites, ipage 5 and irows 10, Skip(40)
                // leaves 5 rows numbered 41 to 45.
                results = (

                        (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                            ? ((((stext == null || stext == string.Empty))
                                ? (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null)
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                                : (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null)
                                    where
                                        (s.LOCNCODE != null && s.LOCNCODE.ToLower().Contains(stext.ToLower()))
                                        ||
                                        (s.LOCNDSCR != null && s.LOCNDSCR.ToLower().Contains(stext.ToLower()))
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                        )
                            : ((((stext == null || stext == string.Empty))
                                ? (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null) descending
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                                            : (
                                    from s in vary
                                    orderby propertyInfo.GetValue(s, null) descending
                                    where
                                    (s.LOCNCODE != null && s.LOCNCODE.ToLower().Contains(stext.ToLower()))
                                    ||
                                    (s.LOCNDSCR != null && s.LOCNDSCR.ToLower().Contains(stext.ToLower()))
                                    select new
                                    {
                                        id = ++j,
                                        cell = new[]
			                            {
				                            Convert.ToString(++i),
                                            Convert.ToString(s.LOCNCODE),
                                            Convert.ToString(s.LOCNDSCR),
			                            }
                                    }).Skip((ipage - 1) * irows).Take(irows).ToArray())
                        )
                    );

            }
            catch (Exception ex)
            {
                // A failure leaves results as the caller passed it, and the count is still
                // returned.
                Logger.Error(ex);
            }

            // This is the filtered count when stext is non-null and the full site count otherwise.
            return totalRecords;
        }
    }
}
