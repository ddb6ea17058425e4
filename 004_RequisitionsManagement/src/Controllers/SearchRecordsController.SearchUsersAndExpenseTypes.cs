/*
 * Serves grid lists of currencies, users and expense types as pages of rows, each shaped as an id
 * plus an array of string cells. Every method follows the same path: load the full list from a
 * repository, count the rows matching the search text, pick a sort property by name, sort through
 * reflection, filter, project and page in memory. The page goes out through the ref results array
 * and the match count is the return value. Currency and user searches log every failure, while
 * both expense-type searches let failures during loading and counting reach the caller.
 */
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        #region --- 1. Searches ---
        
        #region --- 1.1 Search Reporting Currencies List ---

        /// <summary>
        /// Searches the reporting currencies list.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="scompany">The scompany.</param>
        /// <param name="stext">The stext.</param>
        /// <param name="ipage">The ipage.</param>
        /// <param name="irows">The irows.</param>
        /// <param name="results">The results.</param>
        /// <returns></returns>
        public int SearchCurrencies(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // Stays 0 if the repository call throws, because that call is inside the try block.
            int totalRecords = 0;

            try
            {
                // Loads every currency for the company into memory, so the filtering, sorting and
                // paging below are LINQ-to-objects over this list.
                var filteredRecords = _unitOfWork.CompanyRepository.GetCompanyCurrencies(scompany).ToList();
                totalRecords = filteredRecords.Count();

                // The grid total counts matches. A null stext becomes "", and every string
                // contains "", so with no search text this equals the full list size. Both fields
                // and the text are lowercased, which makes the match ignore case. If either field
                // is null, ToLower throws, and the method then returns the unfiltered count from
                // the previous line with results unchanged.
                totalRecords = filteredRecords.Where(r => r.CRNCYDSC.ToLower().Contains((stext ?? string.Empty).ToLower()) || r.CURNCYID.ToLower().Contains((stext ?? string.Empty).ToLower())).Count();
                // An empty sidx or "rec_id" sorts by currency id. Any other value, null included,
                // sorts by description; for example, sidx "name" gives CRNCYDSC.
                string sortProperty = (sidx == string.Empty) ? "CURNCYID" : sidx == "rec_id" ? "CURNCYID" : "CRNCYDSC";
                // The sort key is read through reflection, so keys are boxed values compared by
                // the default comparer. If the chosen name is not a property of the result type,
                // GetProperty returns null and the sort throws into the catch.
                PropertyInfo propertyInfo = typeof(eDM_sp_GetCurrenciesResult).GetProperty(sortProperty);

                // Only an exact, case-sensitive "desc" sorts descending; "DESC", null or any other
                // value sorts ascending. Each branch filters with the same rule as the count when
                // text is given, then pages with Skip((ipage - 1) * irows).Take(irows). With 45
                // matches, irows 20 and ipage 3, it skips 40 and returns the last 5. An ipage of 0
                // gives a negative skip, which LINQ treats as skipping nothing.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                    results = (stext == null || stext == string.Empty)
                        ? filteredRecords.OrderByDescending(r => propertyInfo.GetValue(r, null))
                            .Select(r => new
                            {
                                id = r.CURNCYID,
                                cell = new[] { r.CURNCYID, r.CRNCYDSC, r.CRNCYSYM, r.TRXNCURNCY.ToString(), r.XCHGRATE.ToString("R"), r.DEFAULT_CURRENCY.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : filteredRecords.OrderByDescending(r => propertyInfo.GetValue(r, null))
                            .Where(r => r.CRNCYDSC.ToLower().Contains(stext.ToLower()) || r.CURNCYID.ToLower().Contains(stext.ToLower()))
                            .Select(r => new
                            {
                                id = r.CURNCYID,
                                cell = new[] { r.CURNCYID, r.CRNCYDSC, r.CRNCYSYM, r.TRXNCURNCY.ToString(), r.XCHGRATE.ToString("R"), r.DEFAULT_CURRENCY.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                else
                    results = (stext == null || stext == string.Empty)
                        ? filteredRecords.OrderBy(r => propertyInfo.GetValue(r, null))
                            .Select(r => new
                            {
                                id = r.CURNCYID,
                                cell = new[] { r.CURNCYID, r.CRNCYDSC, r.CRNCYSYM, r.TRXNCURNCY.ToString(), r.XCHGRATE.ToString("R"), r.DEFAULT_CURRENCY.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : filteredRecords.OrderBy(r => propertyInfo.GetValue(r, null)).Where(r => r.CRNCYDSC.ToLower().Contains(stext.ToLower()) || r.CURNCYID.ToLower().Contains(stext.ToLower()))
                            .Select(r => new
                            {
                                id = r.CURNCYID,
                                cell = new[] { r.CURNCYID, r.CRNCYDSC, r.CRNCYSYM, r.TRXNCURNCY.ToString(), r.XCHGRATE.ToString("R"), r.DEFAULT_CURRENCY.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
            }
            catch (Exception ex)
            {
                // On failure, results keeps whatever the caller passed in, and the return value is
                // whichever count was reached before the exception.
                Logger.Error(ex);
            }

            // The count covers all matches before paging, so the caller can derive the number of
            // pages from it and irows.
            return totalRecords;
        }

        #endregion

        #region --- 1.2 Search Users List ---

        /// <summary>
        /// Searches the users.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="stext">The stext.</param>
        /// <param name="ipage">The ipage.</param>
        /// <param name="irows">The irows.</param>
        /// <param name="results">The results.</param>
        /// <returns></returns>
        public int SearchUsers(string sidx, string sord, string stext, int ipage, int irows, ref Array results)
        {
            // Stays 0 if loading the users throws, since the load is inside the try block.
            int totalRecords = 0;
            
            try
            {
                // Loads every user with no company scoping; all later steps run in memory over
                // this list.
                var filteredRecords = _unitOfWork.UserRepository.Get().ToList();
                totalRecords = filteredRecords.Count();
                
                // Matches text in USERNAME or USERDESC, ignoring case. A null or empty stext
                // matches every user, so the count is then the full list size.
                totalRecords = filteredRecords.Where(user => user.USERNAME.ToLower().Contains((stext ?? string.Empty).ToLower()) ||
                                                             user.USERDESC.ToLower().Contains((stext ?? string.Empty).ToLower())).Count();

                // An empty sidx or "rec_id" sorts by USERID, while each row's id is REC_ID. Any
                // other sidx, null included, sorts by USERNAME.
                string sortProperty = sidx == string.Empty ? "USERID" : sidx == "rec_id" ? "USERID" : "USERNAME";
                PropertyInfo propertyInfo = typeof(User).GetProperty(sortProperty);

                // Uses the same exact "desc" test, filter-after-sort and page arithmetic as the
                // currency search. Each row's cells are record id, name, description, user type
                // and location.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                    results = (stext == null || stext == string.Empty)
                        ? filteredRecords.OrderByDescending(user => propertyInfo.GetValue(user, null))
                            .Select(user => new
                            {
                                id = user.REC_ID,
                                cell = new[] { user.REC_ID.ToString(), user.USERNAME, user.USERDESC, user.USERTYPE.ToString(), user.LOCATNID }
                            })
                            .Skip((ipage - 1)* irows)
                            .Take(irows)
                            .ToArray()
                        : filteredRecords.OrderByDescending(user => propertyInfo.GetValue(user, null))
                            .Where(user => user.USERNAME.ToLower().Contains(stext.ToLower()) || user.USERDESC.ToLower().Contains(stext.ToLower()))
                            .Select(user => new
                            {
                                id = user.REC_ID,
                                cell = new[] { user.REC_ID.ToString(), user.USERNAME, user.USERDESC, user.USERTYPE.ToString(), user.LOCATNID }
                            })
                            .Skip((ipage - 1) * irows)
                            .Take(irows)
                            .ToArray();
                else
                    results = (stext == null || stext == string.Empty)
                        ? filteredRecords.OrderBy(user => propertyInfo.GetValue(user, null))
                            .Select(user => new
                            {
                                id = user.REC_ID,
                                cell = new[] { user.REC_ID.ToString(), user.USERNAME, user.USERDESC, user.USERTYPE.ToString(), user.LOCATNID }
                            })
                            .Skip((ipage - 1)* irows)
                            .Take(irows)
                            .ToArray()
                        : filteredRecords.OrderBy(user => propertyInfo.GetValue(user, null))
                            .Where(user => user.USERNAME.ToLower().Contains(stext.ToLower()) || user.USERDESC.ToLower().Contains(stext.ToLower()))
                            .Select(user => new
                            {
                                id = user.REC_ID,
                                cell = new[] { user.REC_ID.ToString(), user.USERNAME, user.USERDESC, user.USERTYPE.ToString(), user.LOCATNID }
                            })
                            .Skip((ipage - 1) * irows)
                            .Take(irows)
                            .ToArray();
            }
            catch (Exception ex)
            {
                // On failure, results is left as passed in, and the returned count is whatever had
                // been computed before the exception.
                Logger.Error(ex);
            }

            // Returns the number of matching users before paging, not the number of rows placed in
            // results.
            return totalRecords;
        }

        #endregion

        #region --- 1.3 Search Expense Types ---

        /// <summary>
        /// Searches the expense types.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="scompany">The scompany.</param>
        /// <param name="stext">The stext.</param>
        /// <param name="ipage">The ipage.</param>
        /// <param name="irows">The irows.</param>
        /// <param name="results">The results.</param>
        /// <returns></returns>
        public int SearchExpenseTypes(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // Loading and counting sit outside the try block. An exception from the repository, or
            // a null DSCRIPTN met while counting, therefore reaches the caller rather than being
            // logged.
            var filteredRecords = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(scompany).ToList();
            var totalRecords = filteredRecords.Count();

            // Searches only DSCRIPTN, ignoring case. A null or empty stext matches every row.
            totalRecords = filteredRecords.Where(type => type.DSCRIPTN.ToLower().Contains((stext ?? string.Empty).ToLower())).Count();
            
            // An empty sidx or "rec_id" sorts by the expense type id; any other value, null
            // included, sorts by DSCRIPTN.
            string sortProperty = sidx == string.Empty ? "eDM_ExpenseType_ID" : sidx == "rec_id" ? "eDM_ExpenseType_ID" : "DSCRIPTN";
            // The ternary above always yields a non-null name, so a PropertyInfo is always looked
            // up here. It is null only if the result type lacks that property.
            PropertyInfo propertyInfo = sortProperty != null ? typeof(eDM_sp_GetExpenseTypesResult).GetProperty(sortProperty) : null;

            try
            {
                // Query-syntax orderby with descending matches OrderByDescending, and a stable
                // sort keeps equal keys in list order. The cells are id, description and the
                // ACTIVE flag as text, paged as in the other searches.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                    results = (stext == null || stext == string.Empty)
                        ? (from r in filteredRecords orderby propertyInfo.GetValue(r, null) descending select r)
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from r in filteredRecords orderby propertyInfo.GetValue(r, null) descending select r)
                            .Where(r => r.DSCRIPTN.ToLower().Contains(stext.ToLower()))
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                            
                else // ascending order
                    results = (stext == null || stext == string.Empty)
                        ? (from r in filteredRecords orderby propertyInfo.GetValue(r, null) ascending select r)
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from r in filteredRecords orderby propertyInfo.GetValue(r, null) ascending select r)
                            .Where(r => r.DSCRIPTN.ToLower().Contains(stext.ToLower()))
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
            }
            catch (Exception ex)
            {
                // Only failures in sorting, filtering or projection reach this handler; results
                // then keeps the caller's value and the full match count is still returned.
                Logger.Error(ex);
            }

            // Returns the match count from before paging.
            return totalRecords;
        }

        #endregion

        #region --- 1.4 Search All Expense Types ---

        /// <summary>
        /// Searches the all expense types.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="stext">The stext.</param>
        /// <param name="ipage">The ipage.</param>
        /// <param name="irows">The irows.</param>
        /// <param name="results">The results.</param>
        /// <returns></returns>
        public int SearchAllExpenseTypes(string sidx, string sord, string stext, int ipage, int irows, ref Array results)
        {
            // Takes the user id from session. A missing key yields null, which is passed on to the
            // repository. A stored value that is not a string throws InvalidCastException here,
            // outside the try block.
            var userId = (string)Session["user"];

            // Rows are chosen per user rather than per company, unlike the company-scoped expense
            // type search.
            var filteredRecords = _expenseUnitOfWork.ExpenseTypesRepository.GetAllExpenseTypes(userId).ToList();
            var totalRecords = filteredRecords.Count();

            totalRecords = filteredRecords.Where(type => type.DSCRIPTN.ToLower().Contains((stext ?? string.Empty).ToLower())).Count();

            // The sort choice matches the company-scoped search: id for an empty sidx or "rec_id",
            // otherwise DSCRIPTN.
            string sortProperty = sidx == string.Empty ? "eDM_ExpenseType_ID" : sidx == "rec_id" ? "eDM_ExpenseType_ID" : "DSCRIPTN";
            PropertyInfo propertyInfo = sortProperty != null ? typeof(eDM_sp_GetAllExpenseTypesResult).GetProperty(sortProperty) : null;

            try
            {
                // Same order, filter, projection and paging as the company-scoped expense type
                // search. For example, sord "desc" with stext "tax" sorts descending, keeps
                // descriptions containing "tax" in any case, and pages the result.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                    results = (stext == null || stext == string.Empty)
                        ? (from r in filteredRecords orderby propertyInfo.GetValue(r, null) descending select r)
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from r in filteredRecords orderby propertyInfo.GetValue(r, null) descending select r)
                            .Where(r => r.DSCRIPTN.ToLower().Contains(stext.ToLower()))
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();

                else // ascending order
                    results = (stext == null || stext == string.Empty)
                        ? (from r in filteredRecords orderby propertyInfo.GetValue(r, null) ascending select r)
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from r in filteredRecords orderby propertyInfo.GetValue(r, null) ascending select r)
                            .Where(r => r.DSCRIPTN.ToLower().Contains(stext.ToLower()))
                            .Select(r => new
                            {
                                id = r.eDM_ExpenseType_ID,
                                cell = new[] { r.eDM_ExpenseType_ID.ToString(), r.DSCRIPTN, r.ACTIVE.ToString() }
                            }).Skip((ipage - 1) * irows).Take(irows).ToArray();
            }
            catch (Exception ex)
            {
                // Catches only failures in building the page; session, loading and counting errors
                // surface to the caller.
                Logger.Error(ex);
            }

            // Returns the count of rows whose description matches, ahead of paging.
            return totalRecords;
        }

        #endregion
        
        #endregion
        
    }
}
