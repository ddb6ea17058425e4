/*
 * JSON endpoints for an expense screen, backed by the unit-of-work repositories. AddFromSearch
 * copies rows the user picked from their search results into lines of one expense; it calls
 * InitializeExpense first, which creates and saves that expense when none was loaded.
 * DelFromFavourites deletes one favourite item of the session user, GetFavourites returns the
 * favourites as a sorted, paged grid, and GetApproversList returns an expense's approvers. Inputs
 * come from Request.Params and the session "user" entry. The add and delete actions always answer
 * with an { OK, Msg } object: exceptions are caught, logged and folded into Msg.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using RequisitionsManagement.Models.DAL;
using System.Web.Mvc;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared;
using mproveAnalytics;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        #region Json Web Functions

        /// <summary>
        /// Reads "exp" (expense id), "sel" (comma-separated row ids), "cmp" (company) and "etp"
        /// (expense type). The currency of the selection is checked before the expense is touched,
        /// and each selected row then becomes one expense line.
        /// </summary>
        [HttpPost]
        public ActionResult AddFromSearch()
        {
            string sExpId = Request.Params.Get("exp");
            string sL = Request.Params.Get("sel");
            // Splitting on commas keeps surrounding spaces, so "12, 15" gives "12" and " 15"; each
            // id is trimmed before it is compared with RowId.
            string[] sItems = sL.Split(",".ToCharArray());
            string sFuncCurr = string.Empty;
            string sMsg = string.Empty;
            string sCurrId = string.Empty;
            bool blOK = true;

            try
            {
                // xp is passed by ref to InitializeExpense, which creates, inserts and saves a new
                // expense when xp is null.
                Expense xp =  _expenseUnitOfWork.ExpenseRepository.GetByID(sExpId);
                string sCompanyId = Request.Params.Get("cmp");
                int iExpense_type = System.Convert.ToInt32(Request.Params.Get("etp"));
                string sUserId = (string)Session["user"];
                string sErrorLog = string.Empty;

                // The search rows are read from a per-user table whose name is "_items_" plus the
                // trimmed session user id; for example, user "jsmith " gives "_items_jsmith".
                var sTableName = "_items_" + sUserId.Trim();
                var items = ExecuteQuery(sUserId, sTableName, ref sErrorLog);
                // Rows that agree on every listed field fall into one group, and that group is
                // exposed under its smallest RowID. For example, if rows 7 and 9 are identical,
                // only RowId 7 appears, so a selected id of 9 finds no match.
                var htResults = (from q in items
                                    group q by new
                                    {
                                        q.Currency_ID,
                                        q.Expense_Type_ID,
                                        q.Requisitioner,
                                        q.Description,
                                        q.Cost_Category,
                                        q.Mileage,
                                        q.Project_Number,
                                        q.Document_Date,
                                        q.Document_Amount,
                                        q.GLCode,
                                        q.Has_Receipt,
                                        q.Billable,
                                        q.Reimbursable,
                                        q.Account,
                                        q.Customer,
                                        q.AACode1,
                                        q.AACode2,
                                        q.XCHGRATE,

                                        q.USERDEF1,
                                        q.USERDEFINT1,
                                        q.USERDEFDAT1,
                                        q.USERDEFCHK1,
                                        q.USERDEF2,
                                        q.USERDEFINT2,
                                        q.USERDEFDAT2,
                                        q.USERDEFCHK2
                                    }
                                    into gcs
                                    select new
                                    {
                                        RowId = gcs.Min(x => x.RowID),
                                        Currency_ID = gcs.Key.Currency_ID,
                                        Expense_Type_ID = gcs.Key.Expense_Type_ID,
                                        Requisitioner = gcs.Key.Requisitioner,
                                        Description = gcs.Key.Description,
                                        Cost_Category = gcs.Key.Cost_Category,
                                        Mileage = gcs.Key.Mileage,
                                        Project_Number = gcs.Key.Project_Number,
                                        Document_Date = gcs.Key.Document_Date,
                                        Document_Amount = gcs.Key.Document_Amount,
                                        GLCode = gcs.Key.GLCode,
                                        Has_Receipt = gcs.Key.Has_Receipt,
                                        Billable = gcs.Key.Billable,
                                        Reimbursable = gcs.Key.Reimbursable,
                                        Account = gcs.Key.Account,
                                        Customer = gcs.Key.Customer,
                                        AACode1 = gcs.Key.AACode1,
                                        AACode2 = gcs.Key.AACode2,
                                        XCHGRATE = gcs.Key.XCHGRATE,
                                        USERDEF1 = gcs.Key.USERDEF1,
                                        USERDEFINT1 = gcs.Key.USERDEFINT1,
                                        USERDEFDAT1 = gcs.Key.USERDEFDAT1,
                                        USERDEFCHK1 = gcs.Key.USERDEFCHK1,
                                        USERDEF2 = gcs.Key.USERDEF2,
                                        USERDEFINT2 = gcs.Key.USERDEFINT2,
                                        USERDEFDAT2 = gcs.Key.USERDEFDAT2,
                                        USERDEFCHK2 = gcs.Key.USERDEFCHK2
                                    });
                string sTmp = string.Empty;
                // This first pass checks that all selected rows share one currency. sTmp holds the
                // previous row's trimmed currency and is empty only for the first row. For USD,
                // USD, EUR, the third row sets MSG53 and clears blOK. The loop does not stop, so
                // sTmp ends as the currency of the last row.
                foreach (var sItem in sItems)
                {
                    var itProcess = htResults.Where(sa => sa.RowId.ToString() == sItem.Trim()).FirstOrDefault();

                    if (itProcess.Currency_ID.Trim() != sTmp && sTmp != string.Empty)
                    {
                        sMsg = ExpenseStrings.MSG53;
                        blOK = false;
                    }

                    sTmp = itProcess.Currency_ID.Trim();
                }

                if (blOK)
                {
                    // Runs only when the selection has a single currency. sFuncCurr is filled only
                    // when a new expense is created.
                    InitializeExpense(sExpId, ref sFuncCurr, ref xp, sCompanyId, iExpense_type, sUserId);

                    // An existing expense that already has a currency must match the selection's
                    // currency. A freshly created expense has an empty CURNCYID, so it accepts any
                    // currency. On a mismatch, MSG54 is shown with "XXXX" replaced by the
                    // expense's currency.
                    if (xp.CURNCYID.Trim() != string.Empty && xp.CURNCYID.Trim() != sTmp)
                    {
                        sMsg = ExpenseStrings.MSG54.Replace("XXXX", xp.CURNCYID.Trim());
                        blOK = false;
                    }

                    if (blOK)
                    {
                        // This second pass adds one line per selected id, in the order the ids
                        // appear in "sel".
                        foreach (var sItem in sItems)
                        {
                            var itProcess = htResults.Where(sa => sa.RowId.ToString() == sItem.Trim()).FirstOrDefault();

                            if (itProcess != null)
                            {
                                var ItDescription = itProcess.Description;
                                var ItGLCode = itProcess.GLCode;
                                // The transaction value equals the document amount. Tax, base and
                                // original amounts are zero, and the line date passed below is the
                                // current time, not the row's Document_Date.
                                decimal? itDocument_Amount = new decimal?(itProcess.Document_Amount);
                                decimal? itTransValue_CU = itDocument_Amount;
                                var itCurrency_ID = itProcess.Currency_ID;
                                DateTime? itDocument_Date = null;
                                itDocument_Date = DateTime.Now;
                                decimal? itTax_Amount = new decimal?(0);
                                decimal? itBaseValue_CU = new decimal?(0);
                                decimal? itTaxBaseValue_CU = new decimal?(0);
                                decimal? itTaxTransValue_CU = new decimal?(0);
                                decimal? itOriginal_Amount = new decimal?(0);
                                string itKeyType = string.Empty;
                                string itVendorTrx = string.Empty;
                                int itTax = 0;

                                // Looks up the row's expense type for this company. When its
                                // eDM_Vatable is 0, the tax flag passed on becomes 2; otherwise it
                                // stays 0.
                                var itTaxSchedule = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(sCompanyId).ToList().Where(ss => ss.eDM_ExpenseType_ID == itProcess.Expense_Type_ID && ss.COMPANYID == sCompanyId).FirstOrDefault();

                                if (itTaxSchedule.eDM_Vatable == 0)
                                    itTax = 2;
                                // A null account is passed to AddExpenseLine as 0.
                                int account = itProcess.Account == null ? 0 : itProcess.Account.Value;

                                // The expense id, user, document type and company come from xp,
                                // and everything else comes from the search row. Calling .Value on
                                // a null user-defined field throws InvalidOperationException,
                                // which is caught below.
                                AddExpenseLine(xp.eDM_Expense_ID, xp.USERID, itProcess.Expense_Type_ID, xp.DOCTYPE,
                                xp.INTERID, account ,new DateTime?(DateTime.Now),
                                itProcess.Project_Number.Trim(), itDocument_Amount.Value, itTransValue_CU.Value, itProcess.Currency_ID,
                                    itProcess.Cost_Category.Trim(), itTax_Amount.Value, itBaseValue_CU.Value, itTaxBaseValue_CU.Value, itTaxTransValue_CU.Value, itVendorTrx, itTax, itProcess.Has_Receipt, itProcess.Mileage,
                                    itOriginal_Amount.Value, 0, itProcess.XCHGRATE, itProcess.Reimbursable, itProcess.Billable, itProcess.Customer, itProcess.AACode1,
                                    itProcess.AACode2, itProcess.Description, itProcess.USERDEF1, itProcess.USERDEFINT1.Value, itProcess.USERDEFDAT1.Value,
                                    itProcess.USERDEFCHK1.Value, itProcess.USERDEF2, itProcess.USERDEFINT2.Value, itProcess.USERDEFDAT2.Value, itProcess.USERDEFCHK2.Value, ref sMsg);
    
                                // AddExpenseLine reports through sMsg. Empty text or MSG52 counts
                                // as success and is normalized to MSG52. Any other text clears
                                // blOK, but the loop still goes on to the remaining ids. An id
                                // with no matching group throws LoggerStrings.MSG27.
                                if (sMsg.Trim() == "" || sMsg.Trim() == ExpenseStrings.MSG52) sMsg = ExpenseStrings.MSG52;
                                else blOK = false;
                            }
                            else
                                throw new Exception(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG27);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Msg becomes MSG14 followed by the exception text. An expense already inserted
                // and saved by InitializeExpense is not removed here.
                sMsg = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG14 + e.Message;
                blOK = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG14, e);
            }
            var results = new
            {
                OK = blOK,
                Msg = sMsg
            };

            // AllowGet is passed, although the action itself accepts only POST.
            return Json(results, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Does nothing when an expense was supplied. Otherwise it builds an empty expense with the
        /// requested id, user, type and company (sInterid goes into INTERID), zero subtotals and an
        /// empty currency, and saves it at once. Saving first gives AddExpenseLine an existing
        /// expense id to attach lines to. The company's functional currency is returned through
        /// sFuncCurr.
        /// </summary>
        private void InitializeExpense(string sExpId, ref string sFuncCurr, ref Expense expense, string sInterid, int iExptype, string sUserId)
        {
            if (expense == null)
            {
                expense = new Expense();
                expense.eDM_Expense_ID = sExpId;
                expense.DOCDATE = DateTime.Now;
                expense.USERID = sUserId;
                expense.DOCTYPE = iExptype;
                expense.INTERID = sInterid;
                expense.SUBTOTAL = 0;
                expense.ORSUBTOT = 0;
                sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(expense.INTERID);
                expense.CURNCYID = string.Empty;
                _expenseUnitOfWork.ExpenseRepository.Insert(expense);
                _expenseUnitOfWork.Save();
            }
        }

        /// <summary>
        /// The favourite is looked up with the session user, the "cmp" company and the "etp" type.
        /// It is then matched by comparing FavouriteID as a string with the "itm" parameter.
        /// </summary>
        [HttpPost]
        public ActionResult DelFromFavourites()
        {
            string sUserId = Request.Params.Get("usr");
            int iExpense_type = System.Convert.ToInt32(Request.Params.Get("etp"));
            string sCompanyId = Request.Params.Get("cmp");
            string sItem = Request.Params.Get("itm");
            string sMsg = string.Empty;
            bool blOK = true;
            try
            {
                ExpenseFavouriteItem efi;
                efi = _expenseUnitOfWork.ExpenseFavouriteItemRepository.GetByCompanyByUserByType(sCompanyId, (string)Session["user"], iExpense_type).Where(x => x.FavouriteID.ToString() == sItem).FirstOrDefault();
                // When no favourite matches, a ValriTixException carrying MSG13a is thrown. The
                // catch turns it into MSG15 plus that text, with OK false.
                if (efi != null)
                {
                    _expenseUnitOfWork.ExpenseFavouriteItemRepository.Delete(efi);
                    _expenseUnitOfWork.Save();
                    sMsg = ExpenseStrings.MSG55;
                    // Convert.ToInt16 of a missing session value gives 0, so the proxy audit runs
                    // only when ProxLoginOp is 1. It is also skipped when the acting user is the
                    // same as "orginalUser". The audit entry records the item id and the action
                    // text.
                    if (System.Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(sItem, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), sCompanyId,
                                "Exp-DeleteFromFavourites. Item: " + sItem);
                        }
                    }
                }
                else
                    throw new ValriTixException(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG13a);
            }
            catch (Exception e)
            {
                sMsg = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG15 + e.Message;
                blOK = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG15, e);
            }

            var results = new
            {
                OK = blOK,
                Msg = sMsg
            };

            return Json(results, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Serves a grid: sidx names the sort property, sord gives the direction, and page and rows
        /// select the slice. A missing "cmp" or "currency" becomes empty and a missing "etp"
        /// becomes 0. Only favourites whose Currency_ID exactly equals the trimmed "currency" value
        /// are kept.
        /// </summary>
        [HttpPost]
        public ActionResult GetFavourites(string sidx, string sord, int page, int rows, bool _search,
                                    string filters)
        {
            string sUserId = (string)Session["user"];
            string sCompanyId = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : String.Empty;
            int iExpense_type = Request.Params.Get("etp") != null ? System.Convert.ToInt32(Request.Params.Get("etp").Trim()) : 0;
            string currencyID = Request.Params.Get("currency") != null ? Request.Params.Get("currency").Trim() : String.Empty;

            var items = (from e in _expenseUnitOfWork.ExpenseFavouriteItemRepository.GetByCompanyByUserByType(sCompanyId, sUserId,  iExpense_type)
                         where e.Currency_ID == currencyID
                         select e).ToList();

            // A sidx that is not a property of ExpenseFavouriteItem leaves propertyInfo null. In
            // that case rows is null in the response, while records and total are still filled in.
            var propertyInfo = typeof(ExpenseFavouriteItem).GetProperty(sidx);

            var totalRecords = items.Count();

            Array jsonResults = null;
            // i is captured by the Select lambda. Because Skip runs after Select, skipped rows
            // also advance it, so ids run on across pages; for example, page 2 with rows 10 starts
            // at id 10.
            int i = 0;
            string ACTNUMST = string.Empty;
            string ACTDESC = string.Empty;
            string EXPTYPE = string.Empty;

            if (propertyInfo != null)
            {
                // The comparison is ordinal and case-sensitive, so any sord other than exactly
                // "desc" (for example "DESC") sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // The sort key is read by reflection from each item. Each row array holds the
                    // favourite's fields in the grid's column order, followed by five icon cells
                    // whose markup is sent as plain strings.
                    jsonResults = items.OrderBy(cc => cc.GetType().GetProperty(propertyInfo.Name).GetValue(cc, null)).Select(c => new
                    {
                        id = i++,
                        row =
                            new[]
							{
                                c.FavouriteID.ToString(),
                                c.Expense_Type_ID.ToString(),
                                c.Requisitioner,
                                c.Description,
                                c.Cost_Category,
                                c.Mileage.ToString(),
                                c.Project_Number,
                                c.Document_Date.ToShortDateString(),
                                c.Document_Amount.ToString("F"),
                                c.GLCode,
                                c.Currency_ID,
                                c.USERDEF1.ToString(),
                                c.USERDEFINT1.ToString(),
                                c.USERDEFDAT1.ToShortDateString(),
                                c.USERDEFCHK1.ToString(),
                                c.USERDEF2.ToString(),
                                c.USERDEFINT2.ToString(),
                                c.USERDEFDAT2.ToShortDateString(),
                                c.USERDEFCHK2.ToString(),
                                "<div class='eye icon-move ui-icon ui-icon-search'></div>",
                                "<div class='exp icon-move ui-icon ui-icon-locked'></div>",
                                "<div class='doc icon-move ui-icon ui-icon-note'></div>",
                                "<div class=\"pro icon-move ui-icon ui-icon-script\"></div>",
                                "<div class=\"del icon-move ui-icon ui-icon-trash\"></div>"
                            }
                    })
                    .Skip((page - 1) * rows)
                    .Take(rows)
                    .ToArray();

                }
                else
                {
                // Same projection as the ascending branch, in reverse order; the two column lists
                // must be kept in step.
                jsonResults = items.OrderByDescending(cc => cc.GetType().GetProperty(propertyInfo.Name).GetValue(cc, null)).Select(c => new
                    {
                        id = i++,
                    row =  new[]
							{
                                c.FavouriteID.ToString(),
                                c.Expense_Type_ID.ToString(),
                                c.Requisitioner,
                                c.Description,
                                c.Cost_Category,
                                c.Mileage.ToString(),
                                c.Project_Number,
                                c.Document_Date.ToShortDateString(),
                                c.Document_Amount.ToString("F"),
                                c.GLCode,
                                c.Currency_ID,
                                c.USERDEF1.ToString(),
                                c.USERDEFINT1.ToString(),
                                c.USERDEFDAT1.ToShortDateString(),
                                c.USERDEFCHK1.ToString(),
                                c.USERDEF2.ToString(),
                                c.USERDEFINT2.ToString(),
                                c.USERDEFDAT2.ToShortDateString(),
                                c.USERDEFCHK2.ToString(),
                                "<div class='eye icon-move ui-icon ui-icon-search'></div>",
                                "<div class='exp icon-move ui-icon ui-icon-locked'></div>",
                                "<div class='doc icon-move ui-icon ui-icon-note'></div>",
                                "<div class=\"pro icon-move ui-icon ui-icon-script\"></div>",
                                "<div class=\"del icon-move ui-icon ui-icon-trash\"></div>"
                            }
                    })
                        
                        .Skip((page - 1) * rows)
                        .Take(rows)
                        .ToArray();
                }
                }

            // total is the page count, rounded up: 23 records with rows 10 gives 3.
            var result = new
            {
                total = (int)Math.Ceiling((double)totalRecords / rows),
                page,
                records = totalRecords,
                rows = jsonResults
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the approvers of the given expense id as the rows array of a JSON object.
        /// </summary>
        [HttpPost]
        public ActionResult GetApproversList(string expense_id)
        {
            var approvers = _expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovers(expense_id);
            var aa = new
            {
                rows = approvers.ToArray()
            };


            return Json(aa, JsonRequestBehavior.AllowGet);
        }
        
        #endregion
    }
}
