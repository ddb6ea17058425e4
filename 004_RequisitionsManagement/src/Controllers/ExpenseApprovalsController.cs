/*
 * Serves an expense approval screen. Grid actions return paged JSON of pending expense headers or
 * finance lines. Mark actions flag the caller's pending approval rows as approved or rejected, and
 * SubmitApprovals then commits those marks. The session "user" decides whose rows are read, except
 * that a request asking for admin mode, confirmed by IsFinanceUser, uses the literal id "Fin"
 * instead. Finance line rows carry a composite id "expense_line_company", which several actions
 * split back into its parts. checkAAInstalled and ApproveExpense repoint the shared company-detail
 * unit of work at one company's connection before querying it.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using System.Web;
using System.Web.Mvc;
using mproveAnalytics;
using System.Reflection;
using System.Security;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with a zero duration turns off MVC output caching for every action here. Grid and
    /// mark calls therefore always run against the current approval rows and never get a cached
    /// response.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ExpenseApprovalsController : BaseController
    {
        /// <summary>
        /// All eight dependencies are injected and null-checked in the constructor. The controller
        /// declares no other fields, so per-user context comes only from Session and request
        /// parameters.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// Holds saved searches: DeleteSearch removes query rows here, and GetExpenses reads them
        /// back by user id and query name.
        /// </summary>
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        /// <summary>
        /// Has a settable ConnectionString that must point at a company's database before its
        /// repositories are queried, as checkAAInstalled and ApproveExpense do.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        /// <summary>
        /// The mail handler keeps state: every caller here sets its UserId before calling a send
        /// method.
        /// </summary>
        private readonly IEMailsHandler _eMailsHandler;
        private readonly IConfigurationManager _configurationManager;
        private readonly IHttpContextWrapper _httpContext;

        /// <summary>
        /// Each required dependency is checked for null, and a missing one is wrapped in the shared
        /// exception type, before any field is stored. A controller is therefore never built with
        /// some dependencies missing.
        /// </summary>
        public ExpenseApprovalsController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, IEMailsHandler eMailsHandler, IConfigurationManager configurationManager, IHttpContextWrapper httpContext, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (expenseUnitOfWork == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (queriesUnitOfWork == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (httpContext == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("httpContext"));
            if (configurationManager == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("configurationManager"));
            if (eMailsHandler == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("eMailsHandler"));

            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _httpContext = httpContext;
            _configurationManager = configurationManager;
            _expenseUnitOfWork = expenseUnitOfWork;
            _eMailsHandler = eMailsHandler;
            _queriesUnitOfWork = queriesUnitOfWork;
        }
        //
        // GET: /ExpenseApprovals/
        public ViewResult Index()
        {
            // Index calls ToString on Session "user" directly, so the session must hold a user
            // when the page is opened.
            string user_id = Session["user"].ToString();

            // The scratch query name is "_" plus the trimmed user id, for example "_U1". Deleting
            // it on every page load removes any search saved under that name in an earlier visit.
            ViewBag.queryname = "_" + user_id.Trim();
            DeleteSearch((string)ViewBag.queryname);

            ViewBag.dpqty_default = 2;
            ViewBag.dpcurr_default = 2;

            //PM Exp Setup
            var expSetup = _expenseUnitOfWork.ExpenseSetupRepository.Get();
            // A missing expense setup row shows the mark-all buttons. When a row exists, they
            // follow ApproveAllActive, so only a true flag or a missing setup gives 1.
            if (expSetup != null)
            {
                if (expSetup.ApproveAllActive == true)
                    ViewBag.ShowMarkAllButtons = 1;
                else
                    ViewBag.ShowMarkAllButtons = 0;
            }
            else
                ViewBag.ShowMarkAllButtons = 1;

            // The finance option is offered only when eDM_Admin_Final_Approval is 0 and the
            // session user matches the USERID of the first main setup row; IsFinanceUser applies
            // the same rule. An empty setup list makes FirstOrDefault return null, and the
            // resulting exception is logged instead of failing the page.
            var pmexpsetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
            if (pmexpsetup.eDM_Admin_Final_Approval == 0)
            {
                var setupMain = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                try
                {
                    if (setupMain.FirstOrDefault().USERID.Trim() == user_id.Trim())
                    {
                        ViewBag.expadminsoptn = 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(LoggerStrings.MSG22, ex);
                }
            }

            // The user's default company, trimmed, keys the sort defaults lookup below.
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(user_id).Trim();

            try
            {
                // SORTTYPE 0 sorts the grid by expense id and any other value sorts by document
                // date. If reading the defaults throws, the page still opens sorted by expense id.
                RequisitionUserSetup sortSetup = _unitOfWork.RequisitionUserSetupRepository.GetDefaults(user_id, ViewBag.usercmpn_id);
                if (sortSetup.SORTTYPE == 0)
                    ViewBag.SortOption = "eDM_Expense_ID";
                else
                    ViewBag.SortOption = "DOCDATE";
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG22, ex);
                ViewBag.SortOption = "eDM_Expense_ID";
            }

            return View();
        }

        // Whether the user may act as the finance list "Fin": Index's rule for the finance box.
        private bool IsFinanceUser(string user_id)
        {
            // Reads the expense setup and the first main setup row on every call. A missing setup
            // row yields false rather than an exception, and both user ids are trimmed before they
            // are compared.
            var setupMain = _invoiceUnitOfWork.SetupRepository.getsetupMain().FirstOrDefault();
            return _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup().eDM_Admin_Final_Approval == 0 && setupMain != null && setupMain.USERID.Trim() == user_id.Trim();
        }
        //
        // GET: /ExpenseApprovals/Rejection
        public ViewResult Rejection(string exp, int adm)
        {
            // Prepares the reject dialog. adm 1 from a confirmed finance user switches to the
            // "Fin" list, and the view receives that effective id.
            string user_id = (string)Session["user"];
            string expense_id = exp.Trim();

            ViewBag.XHR_ADMIN = 0;
            if (adm == 1 && IsFinanceUser(user_id))
            {
                user_id = "Fin";
                ViewBag.XHR_ADMIN = 1;
            }

            ViewBag.user_id = user_id;
            ViewBag.expense_id = expense_id;

            //Get the approvers for the expense
            List<Tuple<int, string, bool>> approvers = _expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovers(expense_id).ToList();

            //Get the current position or level of approval
            IEnumerable<ExpensesApprovalsHeader_TEMP> myPendingExpenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user_id).ToList();
            // currentPosition is the lowest ApprovalsOrder among the user's unprocessed pending
            // rows for this expense. Min throws on an empty sequence, so the expense must be
            // pending for the user. amifirst is 1 when no approver with a different id sits at a
            // lower position than the user's tuple. Example: with approvers (1,"A") and (2,"B"), B
            // at position 2 sees A at 1 and gets 0, while A sees nobody lower and gets 1.
            int currentPosition = (from exps in myPendingExpenses where exps.eDM_Expense_ID.Trim() == expense_id.Trim() && exps.USERID.Trim() == user_id.Trim() && exps.Processed == false select exps.ApprovalsOrder).Min();

            //Get the last approver for this Expense and this user
            Tuple<int, string, bool> me = (from app in approvers where app.Item2.Trim() == user_id.Trim() && app.Item1 == currentPosition select app).FirstOrDefault();

            //Get a previous approver if any
            Tuple<int, string, bool> nextApprover = (from app in approvers where app.Item2.Trim() != user_id.Trim() && app.Item1 < me.Item1 select app).FirstOrDefault();

            //If there is a previous approver...
            if (nextApprover == null)
                ViewBag.amifirst = 1;
            else
                ViewBag.amifirst = 0;

            return (View());
        }

        /// <summary>
        /// Removes one saved query: every detail row matching the user and the name, then the
        /// header row. A null or empty name falls back to "_" plus the user id, the scratch name
        /// Index uses. Names and user ids are trimmed before matching, so padded stored values
        /// still match.
        /// </summary>
        private void DeleteSearch(string queryname)
        {
            string user_id = (string)Session["user"];

            if (queryname == null || queryname == string.Empty)
                queryname = "_" + user_id.Trim();

            IEnumerable<eDMQueryDetails> qText = _queriesUnitOfWork.QueryDetailsRepository.Get(x => x.USERID.Trim() == user_id.Trim() && x.QueryName.Trim() == queryname.Trim()).Select(q => q);
            if (qText != null)
            {
                foreach (eDMQueryDetails qT in qText)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(qT);
                }
                //Save the query name
                eDMQuery q = _queriesUnitOfWork.QueryRepository.Get(x => x.USERID.Trim() == user_id.Trim() && x.QueryName.Trim() == queryname.Trim()).Select(q1 => q1).FirstOrDefault();
                if (q != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(q);
                }
                // One Save commits the detail and header deletes together. It runs even when
                // nothing matched.
                _queriesUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Returns one page of pending expense headers for the grid. sidx names a
        /// ToApproveExpensesViewModel property to sort by, sord "desc" sorts descending, page is
        /// 1-based and rows is the page size.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenses(string sidx, string sord, int page, int rows)
        {
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("query");
            // slctAdm becomes "1" only when the request asks for it and IsFinanceUser confirms, so
            // a posted flag alone does not switch the user to the "Fin" list.
            string slctAdm = Request.Params.Get("slctAdm").Trim() == "1" && IsFinanceUser(user_id) ? "1" : "0";

            // Companies are read for the real session user before user_id is swapped to "Fin". The
            // company filter on query results therefore uses the real user's companies, even in
            // finance mode.
            var companyIds = new List<string>(_unitOfWork.UserRepository.GetCompaniesForUser(user_id));

            if (slctAdm.Trim() == "1")
                user_id = "Fin";

            List<eDM_QueryExpense> queryResults = null;

            // A saved query is applied only when a non-empty query name is posted. Otherwise
            // queryResults stays null and CreateApprovedModel lists every pending row without a
            // query filter.
            if (queryname.Trim() != "")
            {
                string criteria = string.Empty;

                // Saved detail rows are loaded for the effective id, so in finance mode the query
                // must have been stored under "Fin".
                List<eDMQueryDetails> qDetails = _queriesUnitOfWork.QueryDetailsRepository.Get(x => x.USERID.Trim() == user_id.Trim()).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();

                eDMQuery q = _queriesUnitOfWork.QueryRepository.Get(x => x.USERID.Trim() == user_id.Trim() && x.QueryName.Trim() == queryname.Trim()).Select(q1 => q1).FirstOrDefault();

                // These four extra rows form a bracketed group whose Creator and Approver
                // conditions both equal the effective id, using codes from the query helper's
                // short-code lookups. GetExpensesQueryResults decides how the group combines with
                // the saved conditions.
                eDMQueryDetails parenth = new eDMQueryDetails();
                parenth.USERID = user_id.Trim();
                parenth.QueryType = mProveQuery.QueryTypeShort("(");

                eDMQueryDetails creator = new eDMQueryDetails();
                creator.USERID = user_id.Trim();
                creator.FieldName = "Creator";
                creator.FromString = user_id.Trim();
                creator.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                creator.QueryType = mProveQuery.QueryTypeShort("String");
                creator.LinkOperation = mProveQuery.LinkOperationShort("OR");

                eDMQueryDetails approver = new eDMQueryDetails();
                approver.USERID = user_id.Trim();
                approver.FieldName = "Approver";
                approver.FromString = user_id.Trim();
                approver.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                approver.QueryType = mProveQuery.QueryTypeShort("String");
                approver.LinkOperation = mProveQuery.LinkOperationShort("AND");

                eDMQueryDetails closeParenth = new eDMQueryDetails();
                closeParenth.USERID = user_id.Trim();
                closeParenth.QueryType = mProveQuery.QueryTypeShort(")");
                closeParenth.QueryOperation = mProveQuery.QueryOperationShort("AND");

                //Add Query Details
                qDetails.Add(parenth);
                qDetails.Add(creator);
                qDetails.Add(approver);
                qDetails.Add(closeParenth);

                // The added rows live only in this in-memory list; nothing is written back to the
                // query tables here.
                queryResults = _queriesUnitOfWork.Analytics.GetExpensesQueryResults(qDetails, ref criteria);
            }

            // Query hits for companies outside GetCompaniesForUser are dropped before they can
            // select pending rows.
            if (queryResults != null)
                queryResults = queryResults.Where(x => companyIds.Contains(x.Company_ID)).ToList();

            int total_pages;

            List<ToApproveExpensesViewModel> expstoshow;

            // The out value named total_pages actually receives the full record count before
            // paging, and it feeds both records and the page total below.
            CreateApprovedModel(user_id, queryResults, slctAdm, out total_pages, out expstoshow);

            // GetProperty matches sidx case-sensitively. An unknown name leaves propertyInfo null,
            // so the response carries null rows while the totals are still filled.
            var propertyInfo = typeof(ToApproveExpensesViewModel).GetProperty(sidx);
            int totalRecords = total_pages;

            // Dates use the request culture's short date pattern, so the same date can appear in
            // day-first or month-first order depending on the culture.
            var dtFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            object[] jsonResult = null;

            int i = 0;
            string ATTCH = string.Empty;
            string CMNTS = string.Empty;

            if (propertyInfo != null)
            {
                // Because the compare is ordinal, only the exact lowercase "desc" gives descending
                // order; "DESC" or a null sord sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                    jsonResult = (from myExps in expstoshow
                                  orderby propertyInfo.GetValue(myExps, null)
                                  select new
                                  {
                                      // i counts every sorted row, including those Skip discards.
                                      // Skip and Take keep rows (page-1)*rows+1 through page*rows;
                                      // page 3 at 20 rows keeps items 41 to 60. The cells follow
                                      // the grid's column order, and the last two are fixed "0"
                                      // values.
                                      i = i++,
                                      cell = new string[] {
                                                    StringHelper.GetSafeJSString(myExps.eDM_Expense_ID),
                                                    StringHelper.GetSafeJSString(myExps.Requestor),
                                                    StringHelper.GetSafeJSString(myExps.COMPANYNAME),
                                                    myExps.DOCDATE.ToString(dtFormat),
                                                    StringHelper.GetSafeJSString(myExps.CURRENCY.Trim()),
                                                    myExps.TotalPrice.ToString(),
                                                    myExps.DECPLCUR.ToString(),
                                                    ATTCH = myExps.ATTCH,
                                                    CMNTS = myExps.CMNTS,
                                                    myExps.Approved.ToString(),
                                                    myExps.Rejected.ToString(),
                                                    "0",
                                                    "0",
                                                }
                                  }).Skip((page - 1) * rows).Take(rows).ToArray();
                else
                    jsonResult = (from myExps in expstoshow
                                  orderby propertyInfo.GetValue(myExps, null) descending
                                  select new
                                  {
                                      // This is a descending copy of the projection above, so both
                                      // cell lists must keep the same column order when either one
                                      // changes.
                                      i = i++,
                                      cell = new string[] {
                                                    StringHelper.GetSafeJSString(myExps.eDM_Expense_ID),
                                                    StringHelper.GetSafeJSString(myExps.Requestor),
                                                    StringHelper.GetSafeJSString(myExps.COMPANYNAME),
                                                    myExps.DOCDATE.ToString(dtFormat),
                                                    StringHelper.GetSafeJSString(myExps.CURRENCY.Trim()),
                                                    myExps.TotalPrice.ToString(),
                                                    myExps.DECPLCUR.ToString(),
                                                    ATTCH = myExps.ATTCH,
                                                    CMNTS = myExps.CMNTS,
                                                    myExps.Approved.ToString(),
                                                    myExps.Rejected.ToString(),
                                                    "0",
                                                    "0",
                                                }
                                  }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // total is the page count, the ceiling of records over rows: 45 records at 20 rows
            // gives ceil(2.25) = 3.
            var result = new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page = page,
                records = totalRecords,
                rows = jsonResult
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the unpaged view-model list and its count. Admin "1" reads the admin pending list
        /// for the given id, and any other value reads that id's own pending list. A non-null
        /// queryResults keeps only rows whose trimmed expense id equals some trimmed
        /// Document_Number, so an empty result list yields no rows, while null applies no filter.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QueryExpense> queryResults, string admin, out int count, out List<ToApproveExpensesViewModel> expstoshow)
        {
            IEnumerable<eDM_sp_GetAdminExpensesResult> sql_AExpenseResults;
            IEnumerable<eDM_sp_GetMyExpensesResult> sql_MyExpenseResults;

            if (admin.Trim() == "1")
            {
                if (queryResults != null)
                    sql_AExpenseResults = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(user_id)).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Expense_ID.Trim())).ToList();
                else
                    sql_AExpenseResults = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(user_id)).ToList();
                // count is taken from the materialised list, so it is the number of matching rows
                // before sorting and paging.
                count = sql_AExpenseResults.Count();
                // Both branches map the same fields: the company name is trimmed, and DECPLCUR is
                // cast to decimal for the view model.
                expstoshow = sql_AExpenseResults.Select(expen => new ToApproveExpensesViewModel
                {
                    eDM_Expense_ID = expen.eDM_Expense_ID,
                    Requestor = expen.Requestor,
                    COMPANYNAME = expen.CMPNYNAM.Trim(),
                    DOCDATE = expen.DOCDATE,
                    CURRENCY = expen.CURNCYID,
                    TotalPrice = expen.TotalPrice,
                    DECPLCUR = (decimal)expen.DECPLCUR,
                    ATTCH = expen.ATTCH,
                    CMNTS = expen.CMNTS,
                    Approved = expen.Approved,
                    Rejected = expen.Rejected
                }).ToList();
            }
            else
            {
                if (queryResults != null)
                    sql_MyExpenseResults = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpensesDirect(user_id)).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Expense_ID.Trim())).ToList();
                else
                    sql_MyExpenseResults = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpensesDirect(user_id)).ToList();
                count = sql_MyExpenseResults.Count();
                expstoshow = sql_MyExpenseResults.Select(expen => new ToApproveExpensesViewModel
                {
                    eDM_Expense_ID = expen.eDM_Expense_ID,
                    Requestor = expen.Requestor,
                    COMPANYNAME = expen.CMPNYNAM.Trim(),
                    DOCDATE = expen.DOCDATE,
                    CURRENCY = expen.CURNCYID,
                    TotalPrice = expen.TotalPrice,
                    DECPLCUR = (decimal)expen.DECPLCUR,
                    ATTCH = expen.ATTCH,
                    CMNTS = expen.CMNTS,
                    Approved = expen.Approved,
                    Rejected = expen.Rejected
                }).ToList();
            }
        }

        /// <summary>
        /// Returns one page of expense lines for the finance grid, limited by the company list
        /// GetCompanyNamesForUser gives for the session user. Unlike the header grid, it does not
        /// switch to "Fin".
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenseLinesFinance(string sidx, string sord, int page, int rows)
        {
            string user_id = (string)Session["user"];
            var companyIds = new List<string>(_unitOfWork.UserRepository.GetCompanyNamesForUser(user_id));

            List<ExpenseLine> expensesss = _expenseUnitOfWork.ExpenseLineRepository.GetExpLinesFinance(user_id, companyIds).ToList();

            // ID joins the expense id, the line ORD and the header's INTERID with underscores, for
            // example "E100_3_ABC". Later actions take everything before the first underscore as
            // the expense id. Each line costs one header lookup and two approval lookups, so the
            // work grows with the number of lines.
            List<FinanceApprovalLineViewModel> expenseLines = expensesss.Select(exp => new FinanceApprovalLineViewModel
            {
                ID = StringHelper.GetSafeJSString(exp.eDM_Expense_ID.Trim()) + "_" + exp.ORD.ToString().Trim() + "_" + _expenseUnitOfWork.ExpenseRepository.GetByID(exp.eDM_Expense_ID.Trim()).INTERID.Trim(),
                eDM_Expense_ID = exp.eDM_Expense_ID,
                ORD = exp.ORD,
                eDM_ExpenseType_ID = exp.eDM_ExpenseType_ID,
                EXPDATE = exp.EXPDATE.Value,
                EXTDCOST = exp.EXTDCOST,
                USERID = exp.Expense.USERID,
                TaxAmount = exp.TaxAmount.Value,
                TaxDetail = exp.TaxDetail.Trim(),
                DECPLCUR = exp.DPCurrency.Value,
                Approved = _expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovalLineFinApproved(exp.eDM_Expense_ID, exp.ORD),
                Rejected = _expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovalLineFinRejected(exp.eDM_Expense_ID, exp.ORD),
            }).ToList();

            // Sorting and paging follow GetExpenses: sidx names a FinanceApprovalLineViewModel
            // property, and only the exact string "desc" sorts descending.
            var propertyInfo = typeof(FinanceApprovalLineViewModel).GetProperty(sidx);
            int totalRecords = expenseLines.Count;

            var dtFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            object[] jsonResult = null;
            int i = 0;
            string ID = string.Empty;

            if (propertyInfo != null)
            {
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                    jsonResult = (from myExps in expenseLines
                                  orderby propertyInfo.GetValue(myExps, null)
                                  select new
                                  {
                                      // Twelve cells per row in grid column order. The first cell
                                      // is the composite ID that the edit and approve actions post
                                      // back.
                                      i = i++,
                                      cell = new string[] {
                                                    ID = StringHelper.GetSafeJSString(myExps.ID),
                                                    StringHelper.GetSafeJSString(myExps.eDM_Expense_ID),
                                                    myExps.ORD.ToString(),
                                                    StringHelper.GetSafeJSString(myExps.eDM_ExpenseType_ID),
                                                    myExps.EXPDATE.ToString(dtFormat),
                                                    myExps.EXTDCOST.ToString(),
                                                    myExps.DECPLCUR.ToString(),
                                                    myExps.USERID,
                                                    myExps.TaxAmount.ToString(),//TaxAmount
                                                    myExps.TaxDetail.Trim(),
                                                    myExps.Approved.ToString(),//Approved
                                                    myExps.Rejected.ToString(),//Rejected
                                                }
                                  }).Skip((page - 1) * rows).Take(rows).ToArray();
                else
                    // descending order
                    jsonResult = (from myExps in expenseLines
                                  orderby propertyInfo.GetValue(myExps, null) descending
                                  select new
                                  {
                                      // This is a descending copy of the projection above, and
                                      // both cell lists must keep the same order.
                                      i = i++,
                                      cell = new string[] {
                                                    ID = StringHelper.GetSafeJSString(myExps.ID),
                                                    StringHelper.GetSafeJSString(myExps.eDM_Expense_ID),
                                                    myExps.ORD.ToString(),
                                                    StringHelper.GetSafeJSString(myExps.eDM_ExpenseType_ID),
                                                    myExps.EXPDATE.ToString(dtFormat),
                                                    myExps.EXTDCOST.ToString(),
                                                    myExps.DECPLCUR.ToString(),
                                                    myExps.USERID,
                                                    myExps.TaxAmount.ToString(),//TaxAmount
                                                    myExps.TaxDetail.Trim(),
                                                    myExps.Approved.ToString(),//Approved
                                                    myExps.Rejected.ToString(),//Rejected
                                                }
                                  }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // Uses the same page-count rule as GetExpenses: 7 lines at 5 rows gives ceil(1.4) = 2
            // pages.
            return Json((new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page = page,
                records = totalRecords,
                rows = jsonResult
            }), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sets a line's tax detail from the finance grid and recomputes its tax. exp_id arrives as
        /// the composite id and is split on '_' into expense id, line ORD and company id. With
        /// fewer than three parts the indexing throws inside the try, and the response is success
        /// false with the exception text.
        /// </summary>
        [HttpPost]
        public ActionResult SaveTaxDetail(string STaxDetail, string exp_id)
        {
            bool result = false;
            string line_id = "";
            string inter_id = "";
            string erromessage = "";

            // A null detail becomes empty and the code is uppercased, so it is compared with
            // trimmed TAXDTLID values in upper case.
            STaxDetail = (STaxDetail ?? string.Empty).ToUpper();

            try
            {
                string[] vals = exp_id.Split('_');
                inter_id = vals[2];
                line_id = vals[1];
                exp_id = vals[0];
                result = true;
            }
            catch (Exception exc)
            {
                result = false;
                erromessage = exc.ToString();
                Logger.Error(LoggerStrings.MSG20b, exc);
            }

            if (result)
            {
                // When the line is not found nothing is changed, and the response keeps success
                // true with no message.
                var expenseLine = _expenseUnitOfWork.ExpenseLineRepository.GetByID(new Tuple<string, int>(exp_id, Convert.ToInt32(line_id)));
                if (expenseLine != null)
                {
                    var exptype = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(inter_id).ToList().Where(ext => ext.eDM_ExpenseType_ID.Trim() == expenseLine.eDM_ExpenseType_ID.Trim()).FirstOrDefault();

                    if ((STaxDetail != null))
                    {
                        STaxDetail = STaxDetail.ToUpper();

                        //Check the tax detail corresponds to the tax schedule
                        var taxDetails = _expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(inter_id, exp_id).Where(t => t.TAXDTLID.Trim() == STaxDetail).ToList();
                        // The detail counts as valid only when getTaxDetails for the company and
                        // expense lists a TAXDTLID that, once trimmed, equals the uppercased
                        // input.
                        if (taxDetails.Count > 0)
                        {
                            //Set the Tax detail
                            expenseLine.TaxDetail = STaxDetail;
                            // Each tax amount is the detail percentage of a line cost, rounded to
                            // that currency's decimals. TXDTLPCT 10 on EXTDCOST 250.00 with 2
                            // decimals gives 25.00. The originating amount uses OREXTCST and the
                            // originating decimals in the same way.
                            expenseLine.TaxAmount = Math.Round((taxDetails.FirstOrDefault().TXDTLPCT * expenseLine.EXTDCOST) / 100, expenseLine.DPCurrency.Value);
                            expenseLine.OriginatingTaxAmount = Math.Round((taxDetails.FirstOrDefault().TXDTLPCT * expenseLine.OREXTCST) / 100, expenseLine.DPCurrencyOriginating.Value);
                            // Save runs both before and after CalculateTaxes, so the new line
                            // values are committed before the header recalculation and its results
                            // are committed after it.
                            _expenseUnitOfWork.Save();
                            //Cause taxes to be recalculated
                            _expenseUnitOfWork.ExpenseRepository.CalculateTaxes(expenseLine.Expense.eDM_Expense_ID);
                            _expenseUnitOfWork.Save();
                        }
                        else
                        {
                            // An unknown non-empty code fails with "Invalid Tax detail.". An empty
                            // code clears the line's detail but leaves its tax amounts as they
                            // were.
                            if (STaxDetail.Trim() != string.Empty)
                            {
                                result = false;
                                erromessage = "Invalid Tax detail.";
                            }
                            else
                            {
                                expenseLine.TaxDetail = STaxDetail;
                                _expenseUnitOfWork.Save();
                            }
                        }
                    }
                }
            }
            var errorD = new { success = result, ErrorMessage = erromessage };
            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves edits from the finance line grid. id is the composite "expense_line_company"
        /// string, and the TaxDetail and TaxAmount request parameters are each applied only when
        /// posted. On a parse failure the error is logged and the lookups run with the parts still
        /// empty.
        /// </summary>
        [HttpPost]
        public ActionResult SaveExpenseLinesFinance(string id)
        {
            string user_id = (string)Session["user"];
            bool result = true;
            string erromessage = "";
            //Splitting passed strings to get the required values
            int posA = id.IndexOf("_");
            int posB = id.IndexOf("_", posA + 1);
            string exp_id = "";
            string line_id = "";
            string inter_id = "";

            try
            {
                exp_id = id.Substring(0, posA);
                line_id = id.Substring(posA + 1, (posB - posA - 1));
                inter_id = id.Substring(posB + 1, (id.Length - posB - 1));
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG35, e);
            }

            var expense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);
            if (expense != null)
            {
                var expenseLine = _expenseUnitOfWork.ExpenseLineRepository.GetByID(new Tuple<string, int>(exp_id, Convert.ToInt32(line_id)));
                if (expenseLine != null)
                {
                    int notVatable = 0;
                    // notVatable is 1 only when the line's expense type is found for the company
                    // and has eDM_Vatable 0. Such lines skip the TaxAmount step below.
                    var exptype = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(inter_id).ToList().Where(ext => ext.eDM_ExpenseType_ID.Trim() == expenseLine.eDM_ExpenseType_ID.Trim()).FirstOrDefault();
                    if (exptype != null && exptype.eDM_Vatable == 0)
                        notVatable = 1;

                    // A posted detail missing from the company's tax schedule sets success false
                    // with MSG13. Processing still continues, so a posted TaxAmount is applied
                    // anyway.
                    if (Request.Params.Get("TaxDetail") != null)
                    {
                        //Check the tax detail corresponds to the tax schedule
                        if ((_expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(inter_id, exp_id).Where(t => t.TAXDTLID.Trim() == Request.Params.Get("TaxDetail").Trim())).ToList().Count > 0)
                        {
                            //Set the Tax detail
                            expenseLine.TaxDetail = Request.Params.Get("TaxDetail").Trim();
                            _expenseUnitOfWork.Save();
                        }
                        else
                        {
                            result = false;
                            erromessage = ExpenseApprovalsStrings.MSG13;
                        }
                    }

                    // Recomputes the line's tax schedule before storing the posted amount. The
                    // routine used depends on whether enhanced VAT is active for the company.
                    if (Request.Params.Get("TaxAmount") != null && notVatable == 0)
                    {
                        byte DPC = (byte)expenseLine.DPCurrency.Value;
                        decimal? EXTDCOST = expenseLine.EXTDCOST;
                        decimal? OREXTCST = expenseLine.OREXTCST;
                        string CURNCYID = expenseLine.CURNCYID;
                        // The employee id comes from the PM employee setup of the expense's owner,
                        // and the account number comes from the line's ACTINDX. Both are passed to
                        // the tax routines.
                        string user = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(expenseLine.Expense.USERID).EMPLOYID.Trim();
                        string actnumst = _unitOfWork.GLAccountRepository.GetAccountDetails(inter_id, expenseLine.ACTINDX.Value, user_id, 1).ACTNUMST;
                        DateTime? DOCDATE = expenseLine.EXPDATE;
                        decimal? VATTOTAMT = expenseLine.TaxAmount;
                        decimal? VATSRCTOTAL = (decimal)0.00;
                        decimal? VATORGTOTAL = (decimal)0.00;
                        decimal? VATNONRECTOTAL = (decimal)0.00;
                        string vatmatrix = string.Empty;
                        string VatScheduleId = string.Empty;
                        string eDM_ExpenseType_ID = expenseLine.eDM_ExpenseType_ID;

                        if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(inter_id))
                        {
                            // With enhanced VAT and a line currency other than the company's
                            // functional currency, the functional cost passed to the routine is
                            // zeroed, leaving OREXTCST as the only cost sent.
                            if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(inter_id).Trim() != CURNCYID)
                            {
                                EXTDCOST = (decimal)0.00;
                            }

                            // The VatScheduleId set by the routine becomes the line's TaxDetail.
                            // It replaces any value set from the TaxDetail parameter earlier in
                            // this request.
                            _expenseUnitOfWork.ExpenseLineRepository.GetVatValues(exp_id, Convert.ToInt32(line_id), inter_id, user, eDM_ExpenseType_ID, actnumst,
                                    EXTDCOST, OREXTCST, CURNCYID, DOCDATE.Value, ref VATTOTAMT, ref VATSRCTOTAL, ref VATORGTOTAL, ref VATNONRECTOTAL, ref vatmatrix, ref VatScheduleId);
                            expenseLine.TaxDetail = VatScheduleId;
                        }
                        else
                        {
                            _expenseUnitOfWork.ExpenseLineRepository.GetStdTaxValues(exp_id, Convert.ToInt32(line_id), inter_id, user, "", actnumst,
                                    EXTDCOST, OREXTCST, CURNCYID, DOCDATE.Value, ref VATTOTAMT, ref VATSRCTOTAL, ref VATORGTOTAL, ref VATNONRECTOTAL, ref vatmatrix, ref VatScheduleId);
                            expenseLine.TaxDetail = VatScheduleId;
                        }

                        // The posted amount is parsed with Convert.ToDecimal under the current
                        // culture and is stored as entered.
                        decimal nco = Convert.ToDecimal(Request.Params.Get("TaxAmount").Trim());

                        decimal lineCost = expenseLine.EXTDCOST;
                        expenseLine.TaxAmount = nco;
                        // For a line in a foreign currency with a non-zero cost, the originating
                        // tax is the posted tax scaled by OREXTCST over EXTDCOST and rounded to
                        // the originating decimals. Tax 20 on a cost of 100 with OREXTCST 120
                        // gives 24; in every other case it equals the posted amount.
                        expenseLine.OriginatingTaxAmount = (_unitOfWork.CompanyRepository.GetFunctionalCurrency(inter_id).Trim() != CURNCYID && lineCost != 0)
                            ? Math.Round(nco * expenseLine.OREXTCST / lineCost, expenseLine.DPCurrencyOriginating.Value)
                            : nco;

                        // Line changes are saved first; then the header is marked updated, its
                        // taxes are recalculated, and the result is saved.
                        _expenseUnitOfWork.Save();

                        //Cause taxes to be recalculated
                        _expenseUnitOfWork.ExpenseRepository.Update(expenseLine.Expense);
                        _expenseUnitOfWork.ExpenseRepository.CalculateTaxes(expenseLine.Expense.eDM_Expense_ID);
                        _expenseUnitOfWork.Save();
                    }
                }
                else
                {
                    // MSG8 is returned when the line is not found, and MSG8a when the expense
                    // itself is not found.
                    result = false;
                    erromessage = LoggerStrings.MSG8;
                }
            }
            else
            {
                result = false;
                erromessage = LoggerStrings.MSG8a;
            }

            var errorD = new { success = result, ErrorMessage = erromessage };
            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Marks every pending header for the effective id as approved, skipping any that fail
        /// CheckPreconditions. Failures are collected as " id:message" pairs, such as " E1:msgA
        /// E2:msgB", and turn success false. The passing headers are still saved by the single Save
        /// after the loop.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveAll()
        {
            var user_id = Session["user"];
            bool result_ = true;
            string err_mssg = string.Empty;
            string slctAdm = (Request.Params.Get("slctAdm") == "1" && IsFinanceUser((string)user_id)) ? "1" : "0";
            string userId;

            try
            {
                userId = (string)user_id;

                if (slctAdm == "1")
                {
                    userId = "Fin";
                }

                // ToList materialises the pending rows, so the loop runs over a list rather than
                // over the repository query while rows are updated.
                var myPendingExpenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(userId).ToList();

                foreach (ExpensesApprovalsHeader_TEMP exp in myPendingExpenses)
                {
                    string mssg = string.Empty;

                    CheckPreconditions(exp, ref mssg);

                    if (mssg != string.Empty)
                    {
                        err_mssg = err_mssg + " " + exp.eDM_Expense_ID + ":" + mssg.Trim();
                        result_ = false;
                    }
                    else
                    {
                        exp.Approved = true;
                        exp.Rejected = false;

                        _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                    }

                }
                _expenseUnitOfWork.Save();
            }
            catch (Exception e)
            {
                // Any exception replaces the collected per-expense messages with its own message.
                // Rows marked before the throw are saved only if Save had already run.
                result_ = false;
                err_mssg = e.Message;
                Logger.Error(LoggerStrings.MSG18b, e);
            }

            var errorD = new { success = result_, ErrorMessage = err_mssg };

            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Checks an expense before approval: each line goes through CheckLinePreconditions in
        /// order, stopping at the first failure, and then the analytical accounting requirement is
        /// tested. The outcome is reported through message, and the callers here test message, not
        /// the returned bool. The header is looked up by trimmed id and must exist.
        /// </summary>
        private bool CheckPreconditions(ExpensesApprovalsHeader_TEMP expapp, ref string message)
        {
            var exp = _expenseUnitOfWork.ExpenseRepository.Get(e => e.eDM_Expense_ID.Trim() == expapp.eDM_Expense_ID.Trim()).FirstOrDefault();

            foreach (var line in exp.ExpenseLines)
            {
                if (!CheckLinePreconditions(line, ref message))
                    return false;
            }

            // The AA check runs only when checkAAInstalled returns exactly "Installed", so any
            // error text it returns counts as not installed. When IsAARequired is true, message
            // becomes MSG6.
            if (checkAAInstalled(exp.INTERID, exp.eDM_Expense_ID, 1, 21) == "Installed")
            {
                if (_invoiceUnitOfWork.AARepository.IsAARequired(exp.INTERID, exp.eDM_Expense_ID, 21))
                {
                    message = LoggerStrings.MSG6;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Line rules in order: a currency, a non-zero account index, and a cost category whenever
        /// a project number is set; the first broken rule sets its message. Values are compared
        /// with string.Empty exactly, so a null or space-padded value does not count as empty. A
        /// passing line resets message to empty.
        /// </summary>
        private bool CheckLinePreconditions(RequisitionsManagement.Models.DAL.ExpenseLine el, ref string message)
        {
            if (el.CURNCYID == string.Empty)
            {
                message = ExpenseApprovalsStrings.MSG58;
                return false;
            }

            if (el.ACTINDX == 0)
            {
                message = ExpenseApprovalsStrings.MSG61;
                return false;
            }

            if (el.PAPROJNUMBER != string.Empty)
            {
                if (el.PACOSTCATID == string.Empty)
                {
                    message = ExpenseApprovalsStrings.MSG63;
                    return false;
                }
            }

            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Clears both Approved and Rejected on every pending header for the effective id, with no
        /// precondition checks, and saves once. On failure the response carries MSG18c instead of
        /// the exception text.
        /// </summary>
        [HttpPost]
        public ActionResult UnmarkAll()
        {
            var user_id = Session["user"];
            bool result_ = true;
            string err_mssg = string.Empty;
            string slctAdm = (Request.Params.Get("slctAdm") == "1" && IsFinanceUser((string)user_id)) ? "1" : "0";
            string userId;
            
            try
            {
                userId = (string)user_id;

                if (slctAdm == "1")
                {
                    userId = "Fin";
                }

                var myPendingExpenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(userId);
                foreach (ExpensesApprovalsHeader_TEMP exp in myPendingExpenses)
                {
                    exp.Approved = false;
                    exp.Rejected = false;
                    _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                }
                _expenseUnitOfWork.Save();
            }
            catch (Exception e)
            {
                result_ = false;
                err_mssg = LoggerStrings.MSG18c;
                Logger.Error(LoggerStrings.MSG18c, e);
            }

            var errorD = new { success = result_, ErrorMessage = err_mssg };

            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Commits the marks. The repository's SubmitApprovals processes the effective id's rows
        /// and returns notices to mail, next approvers are mailed, and each expense ready for
        /// posting then goes through PushExpenseToGP. Messages from every stage accumulate in
        /// err_mssg. Success turns false on next-approver mail errors or a failed push, while an AA
        /// hold only adds MSG6.
        /// </summary>
        [HttpPost]
        public ActionResult SubmitApprovals()
        {
            var user_id = Session["user"];
            bool result_ = true;
            bool thirdPartyApAvailable = true;
            string err_mssg = string.Empty;
            string err_mssgNotif = string.Empty;
            string slctAdm = (Request.Params.Get("slctAdm") == "1" && IsFinanceUser((string)user_id)) ? "1" : "0";
            string userId;

            try
            {
                // Uses the real session id even in finance mode, whereas the later repository
                // calls use the effective id.
                _expenseUnitOfWork.ExpenseRepository.preEmaildelete((string)user_id);

                userId = (string)user_id;
                if (slctAdm == "1")
                {
                    userId = "Fin";
                }

                // The returned rows are mailed by HandleNotifications. Its errors are held in
                // err_mssgNotif so they do not affect success.
                var notMessages = _expenseUnitOfWork.ExpenseApprovalsRepository.SubmitApprovals(userId.Trim()).ToList();

                HandleNotifications(notMessages, ref err_mssgNotif);

                //Send next stage emails
                _eMailsHandler.UserId = (string)user_id;
                _eMailsHandler.sendEmailsNextApproversExp(ref err_mssg);
                // At this point only next-approver mail errors set success false. Notification
                // errors are appended afterwards without changing success.
                if (err_mssg.Trim() != "")
                {
                    result_ = false;
                }

                err_mssg += err_mssgNotif;

                //Get a handle on the expenses ready to process
                var expReadyGP = _expenseUnitOfWork.ExpenseApprovalsRepository.GetReadyForGPExpenses(userId);
                foreach (eDM_sp_GetExpensesReadyForGPResult ex in expReadyGP)
                {
                    // The flag is reset for each expense, so an AA hold on one expense does not
                    // stop the next one from being pushed.
                    thirdPartyApAvailable = true;

                    var ex1 = _expenseUnitOfWork.ExpenseRepository.GetByID(ex.eDM_Expense_ID.Trim());

                    string lInterID = ex1.INTERID;

                    try
                    {
                        // If the AA lookup throws, the error is logged and the expense is pushed
                        // as though no AA approval were needed.
                        if (checkAAInstalled(lInterID, ex.eDM_Expense_ID.Trim(), 1, 21) == "Installed")
                        {
                            if (_invoiceUnitOfWork.AARepository.IsAARequired(lInterID, ex.eDM_Expense_ID.Trim(), 21))
                            {
                                //The expense still requires an analytical accounting approval. Return a message to user
                                thirdPartyApAvailable = false;
                                err_mssg += LoggerStrings.MSG6;
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        Logger.Error(LoggerStrings.MSG7, ex2);
                    }

                    if (thirdPartyApAvailable == true)
                    {
                        //Push Expenses to Payables
                        var pushGP = _expenseUnitOfWork.ExpenseApprovalsRepository.PushExpenseToGP(ex.eDM_Expense_ID.Trim()).ToList();

                        // The push counts as clean when getErrors returns no rows or when the
                        // first row's text is null. Only the first row decides this; the other
                        // rows are read only when listing messages.
                        var phErrors = _unitOfWork.ProcessErrorsRepository.getErrors(ex.eDM_Expense_ID.Trim(), "Expense").ToList();
                        var checkError = phErrors.FirstOrDefault();
                        if (phErrors.Count() == 0 || checkError.Item2 == null)
                        {
                            //Move Unapproved lines to new Expense
                            try
                            {
                                // Unapproved lines move to a new expense only in confirmed finance
                                // mode. A failure there is logged, and the rest of the clean path
                                // still runs.
                                if (slctAdm == "1")
                                {
                                    _expenseUnitOfWork.ExpenseApprovalsRepository.MoveUnapprovedtoNewExpense(ex.eDM_Expense_ID.Trim());
                                }
                            }
                            catch (Exception ex3)
                            {
                                Logger.Error(LoggerStrings.MSG5h, ex3);
                            }
                            //Insert the Audit Trail message in the table
                            InsertAuditTrail(ex.eDM_Expense_ID.Trim(), userId.Trim());

                            //Send Next Processing Emails
                            _eMailsHandler.UserId = (string)user_id;
                            // err_mssgNotif is cleared and reused here, so only this expense's
                            // processing-mail errors are appended.
                            err_mssgNotif = string.Empty;
                            _eMailsHandler.OnProcessExpense(ex.eDM_Expense_ID.Trim(), ref err_mssgNotif);
                            err_mssg += err_mssgNotif;
                            //We need to reindex the Files
                            try
                            {
                                //Reindex the files
                                err_mssg += FilestreamHelper.FileReindex(ex.eDM_Expense_ID, _invoiceUnitOfWork, _expenseUnitOfWork, _httpContext, _configurationManager, Logger);
                            }
                            catch (Exception ex4)
                            {
                                Logger.Error(LoggerStrings.MSG5i, ex4);
                            }
                        }
                        else
                        {
                            // On push errors, the list message is followed by each non-empty error
                            // text and the user is notified with the first error. An audit entry
                            // is written with err_mssg, which can include text gathered for
                            // earlier expenses in this request. The expense is then returned to
                            // its last status.
                            err_mssg += ExpenseApprovalsStrings.MSG49;
                            foreach (Tuple<int, string> phError in phErrors)
                            {
                                err_mssg += (phError != null && phError.Item2 != null && phError.Item2.Trim() != string.Empty) ? phError.Item2.Trim() : string.Empty;
                            }

                            //Notify the user about the issue
                            try
                            {
                                _eMailsHandler.UserId = (string)user_id;
                                // checkError is non-null here because this branch is reached only
                                // when a first row exists whose Item2 is not null, so Item2 can be
                                // trimmed directly.
                                _eMailsHandler.OnNotifyError(ex.eDM_Expense_ID.Trim(), (checkError != null) ? checkError.Item2.Trim() : string.Empty, EmailSetupType.ExpenseApprovalRequired);
                            }
                            catch (Exception e1)
                            {
                                Logger.Error(e1.Message, e1);
                            }

                            _expenseUnitOfWork.ExpenseCommentsRepository.InsertAuditTrail(ex.eDM_Expense_ID.Trim(), err_mssg, userId.Trim());
                            result_ = false;
                            // Any text returned by ChangeExpenseToLastStatus is appended after " -
                            // ", and Save then commits this branch's changes.
                            var phMessages = _expenseUnitOfWork.ExpenseApprovalsRepository.ChangeExpenseToLastStatus(ex.eDM_Expense_ID.Trim(), userId.Trim());
                            if (phMessages != string.Empty)
                                err_mssg = err_mssg + " - " + phMessages.Trim();
                            _expenseUnitOfWork.Save();
                        }
                    }
                }
            }
            catch (Exception f)
            {
                // An outer exception replaces every collected message with MSG9ex, so messages
                // gathered for earlier expenses in this request are not returned.
                result_ = false;
                err_mssg = LoggerStrings.MSG9ex;
                Logger.Error(LoggerStrings.MSG9ex, f);
            }

            var errorD = new { success = result_, ErrorMessage = err_mssg };

            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sends each row returned by the submit through SendMessage, setting UserId to the session
        /// user first. If one message throws, it is logged and the loop continues with the next;
        /// errors reported by SendMessage itself build up in errors.
        /// </summary>
        private void HandleNotifications(IEnumerable<eDM_sp_SubmitApprovalsSelectionExpResult> messages, ref string errors)
        {
            var user_id = (string)Session["user"];

            try
            {
                if (messages.Count() > 0)
                {
                    foreach (eDM_sp_SubmitApprovalsSelectionExpResult sm in messages)
                    {
                        try
                        {
                            //Notify requestor of the rejection
                            _eMailsHandler.UserId = user_id;
                            _eMailsHandler.SendMessage(sm, ref errors);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(LoggerStrings.MSG11, ex);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG11, e);
            }
        }

        /// <summary>
        /// Toggles the approval mark on one expense header for the session user, or on the admin
        /// pending list when adm is 1 and IsFinanceUser agrees. An AA requirement blocks it up
        /// front with MSG6. The next list's type is worked out before marking, because PickApprover
        /// "1" with a next type of 2 returns "ShowApprovers" for a row not yet approved.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveExpense(string expenseid, int adm)
        {
            string user_id = (string)Session["user"];
            bool sqlDoesRun = true;
            string SQL_return_string = string.Empty;
            string v_err_mssg = string.Empty;
            int invoice_value = 1;
            bool isfinApp = true;

            string interId;

            try
            {
                // An exception here, such as an unknown expense id, is logged, and approval
                // continues as though AA were not required.
                interId = _expenseUnitOfWork.ExpenseRepository.GetByID(expenseid).INTERID;

                if (checkAAInstalled(interId, expenseid, 1, 21) == "Installed")
                {
                    if (_invoiceUnitOfWork.AARepository.IsAARequired(interId, expenseid, 21))
                    {
                        sqlDoesRun = false;
                        SQL_return_string = LoggerStrings.MSG6;
                    }
                }
            }
            catch (Exception aaEx)
            {
                Logger.Error(LoggerStrings.MSG7, aaEx);
            }

            if (sqlDoesRun)
            {
                try
                {
                    IEnumerable<ExpensesApprovalsHeader_TEMP> expenses;

                    if (adm == 1 && IsFinanceUser(user_id))
                    {
                        // Finance approval also needs every line to have an account index. Any
                        // line with ACTINDX 0 sets MSG14 and blocks the mark later through
                        // isfinApp.
                        expenses = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpenses()).Where(exps => exps.eDM_Expense_ID.Trim() == expenseid.Trim()).ToList();
                        IEnumerable<ExpenseLine> expenseslines = _expenseUnitOfWork.ExpenseLineRepository.GetExpenseLines(expenseid.Trim()).ToList();

                        foreach (var expl in expenseslines)
                        {
                            if (expl.ACTINDX == 0)
                            {
                                isfinApp = false;
                                v_err_mssg = ExpenseApprovalsStrings.MSG14;
                            }
                        }
                    }
                    else
                    {
                        expenses = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user_id)).Where(exps => exps.eDM_Expense_ID.Trim() == expenseid.Trim()).ToList();
                    }

                    // This resolves to the first row of expenses, since that row meets both
                    // conditions. Its list order is kept as invoiceMinLevel.
                    ExpensesApprovalsHeader_TEMP exp = expenses.Where(exps => exps.eDM_Expense_ID.Trim() == expenseid.Trim() && exps.eDM_List_Order == expenses.FirstOrDefault().eDM_List_Order).FirstOrDefault();

                    int invoiceMinLevel = exp.eDM_List_Order;

                    int anyNextApprovals = 0;

                    string exp_list = "";

                    try
                    {
                        // Points the company-detail unit of work at this expense's company, so the
                        // list header lookups read that company's data.
                        _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(exp.INTERID);

                        try
                        {
                            // invoice_value is the type of the current row's list. If that lookup
                            // throws, type 0 and list "Fin" are assumed.
                            invoice_value = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(exp.eDM_List_ID).FirstOrDefault().eDM_List_Type;
                            exp_list = exp.eDM_List_ID;
                        }
                        catch (Exception ex)
                        {
                            invoice_value = 0;
                            exp_list = "Fin";
                        }

                        // For type 0, the next approval row with a higher ApprovalsOrder decides:
                        // a different list supplies its own type, and the same list reuses the
                        // current type.
                        if (invoice_value == 0)
                        {
                            ExpenseApprovals appline = _expenseUnitOfWork.ExpenseApprovalsRepository.Get().Where(expapp => expapp.eDM_Expense_ID.Trim() == expenseid.Trim() && expapp.ApprovalsOrder > exp.ApprovalsOrder).FirstOrDefault();

                            if (exp_list.Trim() != appline.eDM_List_ID.Trim())
                            {
                                anyNextApprovals = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(appline.eDM_List_ID).FirstOrDefault().eDM_List_Type;
                            }
                            else
                            {
                                anyNextApprovals = invoice_value;
                            }
                        }

                        // For type 1, the type stays 1 while unapproved rows remain in the current
                        // list. Once none remain, the first row in another list with a later list
                        // order supplies the type.
                        if (invoice_value == 1)
                        {
                            List<ExpenseApprovals> expApps = (_expenseUnitOfWork.ExpenseApprovalsRepository.Get().Where(expapp => expapp.eDM_Expense_ID.Trim() == expenseid.Trim() && expapp.eDM_List_ID.Trim() == exp.eDM_List_ID.Trim() && expapp.Approved == false).ToList());

                            //If no unapproved entries remain in the current list, look at the next list
                            if (expApps.Count() == 0)
                            {
                                ExpenseApprovals invmap = (_expenseUnitOfWork.ExpenseApprovalsRepository.Get().Where(expapp => expapp.eDM_Expense_ID.Trim() == expenseid.Trim() && expapp.eDM_List_Order > invoiceMinLevel && expapp.eDM_List_ID.Trim() != exp.eDM_List_ID.Trim())).FirstOrDefault();
                                anyNextApprovals = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(invmap.eDM_List_ID).FirstOrDefault().eDM_List_Type;
                            }
                            else
                            {
                                anyNextApprovals = invoice_value;
                            }
                        }

                        // For type 2, the first unprocessed row in another list whose
                        // eDM_List_Order exceeds the current ApprovalsOrder supplies the type.
                        if (invoice_value == 2)
                        {
                            ExpenseApprovals invmap = (_expenseUnitOfWork.ExpenseApprovalsRepository.Get().Where(expapp => expapp.eDM_Expense_ID.Trim() == expenseid.Trim() && expapp.eDM_List_Order > exp.ApprovalsOrder && expapp.eDM_List_ID.Trim() != exp.eDM_List_ID.Trim() && expapp.Processed == false)).FirstOrDefault();
                            anyNextApprovals = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(invmap.eDM_List_ID).FirstOrDefault().eDM_List_Type;
                        }
                    }
                    catch (Exception e1)
                    {
                        // If any lookup in this block throws, for example because FirstOrDefault
                        // found no later row, anyNextApprovals keeps its last value, which starts
                        // at 0.
                        Logger.Error(LoggerStrings.MSG24, e1);
                    }

                    if (isfinApp)
                    {
                        // The early "ShowApprovers" reply leaves Approved untouched and saves
                        // nothing. It fires only when PickApprover is "1", the next type is 2 and
                        // the row is not yet approved.
                        if (Session["PickApprover"].ToString().Trim() == "1")
                            if (anyNextApprovals == 2)
                                if (exp.Approved == false)
                                {
                                    sqlDoesRun = true;
                                    SQL_return_string = SQL_return_string + "ShowApprovers";
                                    return Json(new { success = sqlDoesRun, ErrorMessage = SQL_return_string }, JsonRequestBehavior.AllowGet);
                                }

                        // Each call flips Approved, so a second call removes the mark; Rejected is
                        // cleared either way.
                        if (exp.Approved)
                        {
                            exp.Approved = false;
                        }
                        else
                        {
                            exp.Approved = true;
                        }

                        exp.Rejected = false;

                        var expsetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();

                        // With eDM_Admin_Final_Approval 0, only confirmed finance calls run
                        // CheckPreconditions. Otherwise the check runs when SubmitApprovalsTest's
                        // first row reports Unapproved 0. A failing check clears Approved again
                        // and adds its message, but the row is still updated, so the cleared
                        // Rejected is saved.
                        if (expsetup.eDM_Admin_Final_Approval == 0)
                        {
                            if (adm == 1 && IsFinanceUser(user_id))
                            {
                                var exps = expenses.Where(exps2 => exps2.eDM_Expense_ID.Trim() == expenseid.Trim()).FirstOrDefault();

                                string mssg = string.Empty;

                                CheckPreconditions(exps, ref mssg);

                                if (mssg != string.Empty)
                                {
                                    SQL_return_string = SQL_return_string + " " + mssg.Trim();
                                    sqlDoesRun = false;
                                    exp.Approved = false;
                                }
                            }
                        }
                        else
                        {
                            var testR = _expenseUnitOfWork.ExpenseApprovalsRepository.SubmitApprovalsTest(user_id.Trim(), expenseid).ToList();

                            if (testR.FirstOrDefault().Unapproved == 0)
                            {
                                var exps = expenses.Where(exps2 => exps2.eDM_Expense_ID.Trim() == expenseid.Trim()).FirstOrDefault();

                                string mssg = string.Empty;

                                CheckPreconditions(exps, ref mssg);

                                if (mssg != string.Empty)
                                {
                                    SQL_return_string = SQL_return_string + " " + mssg.Trim();
                                    sqlDoesRun = false;
                                    exp.Approved = false;
                                }
                            }
                        }

                        _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                        _expenseUnitOfWork.Save();

                        //Check if we are logged under a different login
                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                        {
                            // In proxy mode, when the acting user differs from orginalUser, the
                            // approval is written to the proxy log along with the company id.
                            interId = _expenseUnitOfWork.ExpenseRepository.GetByID(expenseid).INTERID;

                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(expenseid, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Exp-ExpenseApproved");
                            }
                        }
                    }
                    else
                    {
                        // isfinApp false means a finance line lacked an account, so the response
                        // carries MSG14 and nothing is saved.
                        sqlDoesRun = false;
                        SQL_return_string = v_err_mssg;
                    }

                }
                catch (Exception e)
                {
                    // Any exception in the marking step returns its message with success false.
                    sqlDoesRun = false;
                    SQL_return_string = e.Message;
                    Logger.Error(LoggerStrings.MSG18, e);
                }
            }

            var errorD = new { success = sqlDoesRun, ErrorMessage = SQL_return_string };

            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult ApproveExpenseLine(string expenseid, int adm)
        {
            string user_id = (string)Session["user"];
            bool sqlDoesRun = true;
            string SQL_return_string = string.Empty;
            string v_err_mssg = string.Empty;
            bool isfinApp = IsFinanceUser(user_id);

            //Splitting passed strings to get the required values
            int posA = expenseid.IndexOf("_");
            int posB = expenseid.IndexOf("_", posA + 1);
            string exp_id = "";
            string line_id = "";

            try
            {
                exp_id = expenseid.Substring(0, posA);
                line_id = expenseid.Substring(posA + 1, (posB - posA - 1));
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG35, ex);
            }

            try
            {
                var line = _expenseUnitOfWork.ExpenseLineRepository.GetByID(new Tuple<string, int>(exp_id, Convert.ToInt32(line_id)));

                //Check that finance is assigned before approving
                if (line.ACTINDX == 0)
                {
                    isfinApp = false;
                    v_err_mssg = ExpenseApprovalsStrings.MSG14;
                }

                var expenses = (_expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpenses()).Where(exps => exps.eDM_Expense_ID.Trim() == exp_id.Trim()).ToList(); ;

                var listID = "Fin";

                ExpensesApprovalsHeader_TEMP exp = expenses.Where(exps => exps.eDM_Expense_ID.Trim() == exp_id.Trim() && exps.eDM_List_ID.Trim() == listID.Trim() && exps.Ord == Convert.ToInt32(line_id)).FirstOrDefault();

                // Unmarking runs no checks and saves at once.
                if (isfinApp)
                {
                    if (exp.Approved)
                    {
                        exp.Approved = false;

                        _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                        _expenseUnitOfWork.Save();
                    }
                    else
                    {

                        // Marking first runs CheckPreconditions on the expense's first admin
                        // pending row, which checks every line of the expense, not only this one.
                        var lexp = expenses.Where(exps2 => exps2.eDM_Expense_ID.Trim() == exp_id.Trim()).FirstOrDefault();
                        string mssg = string.Empty;

                        CheckPreconditions(lexp, ref mssg);

                        if (mssg != string.Empty)
                        {
                            SQL_return_string = SQL_return_string + " " + mssg.Trim();
                            sqlDoesRun = false;
                        }
                        else
                        {
                            exp.Approved = true;
                            exp.Rejected = false;

                            _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                            _expenseUnitOfWork.Save();

                            _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                            _expenseUnitOfWork.Save();

                            //Check if we are login under a different login
                            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                            {
                                var interId = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id).INTERID;

                                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                {
                                    _unitOfWork.UserRepository.updateProxyLoggingTable(exp_id.Trim(), Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Exp-ExpenseLineApproved. Expense Line: " + exp);
                                }
                            }
                        }
                    }
                }
                else
                {
                    sqlDoesRun = false;
                    SQL_return_string = v_err_mssg;
                }
            }
            catch (Exception e)
            {
                // Errors are prefixed with MSG18 in the response, whereas ApproveExpense returns
                // the bare exception message.
                sqlDoesRun = false;
                SQL_return_string = LoggerStrings.MSG18 + e.Message;
                Logger.Error(LoggerStrings.MSG18, e);
            }

            var errorD = new { success = sqlDoesRun, ErrorMessage = SQL_return_string };

            return Json(errorD, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Clears the reject mark on a header: a rejected row gets Rejected false and hold 0, and
        /// Approved is cleared in every case, so the row ends with neither mark. An expense not
        /// pending for the effective id throws and returns MSG25a with the exception text.
        /// </summary>
        [HttpPost]
        public ActionResult RejectExpenseUntick(string expenseid, int adm)
        {
            string user_id = (string)Session["user"];
            bool sqlDoesRun = true;
            string SQL_return_string = string.Empty;

            if (adm == 1 && IsFinanceUser(user_id))
                user_id = "Fin";

            try
            {
                IEnumerable<ExpensesApprovalsHeader_TEMP> myPendingExpenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user_id).ToList();

                ExpensesApprovalsHeader_TEMP exp = myPendingExpenses.Where(exps => exps.eDM_Expense_ID.Trim() == expenseid.Trim()).FirstOrDefault();

                if (exp.Rejected == true)
                {
                    exp.Rejected = false;
                    exp.eDM_Approval_Hold = 0;
                }

                exp.Approved = false;

                _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                _expenseUnitOfWork.Save();
            }
            catch (Exception e)
            {
                sqlDoesRun = false;
                SQL_return_string = LoggerStrings.MSG25a + e.Message;
                Logger.Error(LoggerStrings.MSG25a, e);
            }

            var msg = new { success = sqlDoesRun, ErrorMessage = SQL_return_string };
            return Json(msg, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sets Rejected true and Approved false on the effective id's pending header for the
        /// expense part of the composite id. The row is saved both before and after the flags
        /// change.
        /// </summary>
        [HttpPost]
        public ActionResult RejectExpenseUntickLine(string expenseid, int adm)
        {
            string user_id = (string)Session["user"];
            bool sqlDoesRun = true;
            string SQL_return_string = string.Empty;

            //Splitting passed strings to get the required values
            int posA = expenseid.IndexOf("_");
            int posB = expenseid.IndexOf("_", posA + 1);
            string exp_id = "";
            string line_id = "";

            try
            {
                exp_id = expenseid.Substring(0, posA);
                line_id = expenseid.Substring(posA + 1, (posB - posA - 1));
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG35);
            }

            if (adm == 1 && IsFinanceUser(user_id))
                user_id = "Fin";
            try
            {
                IEnumerable<ExpensesApprovalsHeader_TEMP> myPendingExpenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user_id).ToList();
                ExpensesApprovalsHeader_TEMP exp = myPendingExpenses.Where(exps => exps.eDM_Expense_ID.Trim() == exp_id.Trim()).FirstOrDefault();

                _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                _expenseUnitOfWork.Save();

                bool adminapproveline = true;

                if (adminapproveline)
                {
                    exp.Rejected = true;
                    exp.Approved = false;
                }

                _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                _expenseUnitOfWork.Save();
            }
            catch (Exception e)
            {
                sqlDoesRun = false;
                SQL_return_string = e.Message;
                Logger.Error(LoggerStrings.MSG25a, e);
            }

            var msg = new { success = sqlDoesRun, ErrorMessage = SQL_return_string };
            return Json(msg, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Rejects one pending header and stores the reason as an expense comment; the hold value
        /// and the action label follow rjctoptn.
        /// </summary>
        [HttpPost]
        public ActionResult RejectExpense(string expenseid, string rjctcmmnt, int rjctoptn, int adm)
        {
            string user_id = (string)Session["user"];
            string action = "";
            bool sqlDoesRun = true;
            string SQL_return_string = string.Empty;

            if (adm == 1 && IsFinanceUser(user_id))
                user_id = "Fin";

            try
            {
                var expenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user_id).ToList();

                ExpensesApprovalsHeader_TEMP exp = expenses.Where(exps => exps.eDM_Expense_ID.Trim() == expenseid.Trim()).FirstOrDefault();

                // Options 1 and 2 map to holds 1 and 0; every other value, including 0, falls
                // through to hold 2.
                if (rjctoptn == 1)
                {
                    exp.Rejected = true;
                    exp.eDM_Approval_Hold = 1;
                    action = "Place In Query";
                }
                else if (rjctoptn == 2)
                {
                    exp.Rejected = true;
                    exp.eDM_Approval_Hold = 0;
                    action = "Return To Req Creator";
                }
                else
                {
                    exp.Rejected = true;
                    exp.eDM_Approval_Hold = 2;
                    action = "Return To Previous Approver";
                }

                //Save the comments
                RequisitionsManagement.Models.DAL.ExpenseComment ec = new RequisitionsManagement.Models.DAL.ExpenseComment();
                // The comment is stamped with server local time and the effective id, so finance
                // rejections are recorded under "Fin".
                ec.DateTimeEntered = System.DateTime.Now;
                ec.eDM_Expense_ID = expenseid; ;
                ec.Note = rjctcmmnt;
                ec.USERID = user_id;

                // The comment insert and the header update share one unit of work, and the same
                // Save commits both.
                _expenseUnitOfWork.ExpenseCommentsRepository.Insert(ec);

                exp.Approved = false;

                _expenseUnitOfWork.ExpenseApprovalsRepository.Update(exp);
                _expenseUnitOfWork.Save();

                //Check if we are login under a different login
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // The proxy log entry records the chosen action label alongside the company
                    // id.
                    var interId = _expenseUnitOfWork.ExpenseRepository.GetByID(expenseid).INTERID;

                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(expenseid.Trim(), Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Exp-RejectExpense. Option: " + action);
                    }
                }
            }
            catch (Exception e)
            {
                sqlDoesRun = false;
                SQL_return_string = LoggerStrings.MSG18a + e.Message;
                Logger.Error(LoggerStrings.MSG18a, e);
            }
            var ss = new { success = sqlDoesRun, ErrorMessage = SQL_return_string };
            return Json(ss, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Writes the fixed processed message to the expense's audit trail. SubmitApprovals calls
        /// it after a clean push.
        /// </summary>
        private void InsertAuditTrail(string sExpenseID, string sUserId)
        {
            _expenseUnitOfWork.ExpenseCommentsRepository.InsertAuditTrail(sExpenseID, "Expense processed into GP.", sUserId);
        }

        /// <summary>
        /// Returns the sums of TotalPrice for the effective id's unprocessed, visible rows with ORD
        /// 1, split into approved and rejected. Both sums are sent as strings in the current
        /// culture's number format.
        /// </summary>
        [HttpPost]
        public ActionResult GetTotals()
        {
            string user_id = (string)Session["user"];
            bool sqlDoesRun = true;
            string SQL_return_string = string.Empty;
            decimal totapproved = 0;
            decimal totrejected = 0;

            string slctAdm = (Request.Params.Get("slctAdm") == "1" && IsFinanceUser(user_id)) ? "1" : "0";

            try
            {
                var callUser = user_id;
                if (slctAdm == "1")
                {
                    callUser = "Fin";
                }

                totapproved = (from expapp in _expenseUnitOfWork.ExpenseApprovalsRepository.Get()
                               where expapp.USERID.Trim() == callUser.Trim()
                                    && expapp.Processed == false
                                    && expapp.Approved == true
                                    && expapp.Visible == true
                                    && expapp.ORD == 1
                               select expapp.TotalPrice).Sum();

                totrejected = (from expapp in _expenseUnitOfWork.ExpenseApprovalsRepository.Get()
                               where expapp.USERID.Trim() == callUser.Trim()
                                    && expapp.Processed == false
                                    && expapp.Rejected == true
                                    && expapp.Visible == true
                                    && expapp.ORD == 1
                               select expapp.TotalPrice).Sum();

            }
            catch (Exception e)
            {
                // A total not yet computed when the exception occurs is reported as 0 alongside
                // the error text.
                sqlDoesRun = false;
                SQL_return_string = LoggerStrings.MSG26 + e.Message;
                Logger.Error(LoggerStrings.MSG26, e);
            }
            var ss = new { success = sqlDoesRun, ErrorMessage = SQL_return_string, TotalApproved = totapproved.ToString(), TotalRejected = totrejected.ToString() };
            return Json(ss, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Checks a posted tax code against the company's tax schedule for an expense and saves
        /// nothing. slctID is the composite line id, of which only the expense and company parts
        /// are used. slctValue is uppercased and compared, after trimming, with TAXDTLID values.
        /// </summary>
        [HttpPost]
        public ActionResult ValidateTaxCode()
        {
            var user_id = Session["user"].ToString().Trim();//Check User is Logged in
            string id = Request.Params.Get("slctID");
            string code = Request.Params.Get("slctValue");

            code = code.ToUpper();

            string erromessage = string.Empty;

            //Splitting passed strings to get the required values
            int posA = id.IndexOf("_");
            int posB = id.IndexOf("_", posA + 1);
            string exp_id = "";
            string inter_id = "";

            try
            {
                // With no underscore in the id, Substring throws; the error is logged and the
                // lookup runs with both ids still empty.
                exp_id = id.Substring(0, posA);
                inter_id = id.Substring(posB + 1, (id.Length - posB - 1));
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG35);
            }

            bool result = true;

            try
            {
                // An empty match list is the only invalid outcome. A lookup error also returns
                // false, with its message appended.
                var taxDetails = _expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(inter_id, exp_id).Where(t => t.TAXDTLID.Trim() == code.Trim()).ToList();

                if (taxDetails.Count == 0)
                {
                    result = false;
                    erromessage = ExpenseApprovalsStrings.MSG13;
                }
            }
            catch (Exception ex)
            {
                erromessage = erromessage + ex.Message;
                result = false;

                Logger.Error(LoggerStrings.MSG20a, ex);
            }

            var msg = new { success = result, ErrorMessage = erromessage };

            return Json(msg, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns "Installed" when the company's database has AA enabled and any account row for
        /// the document reports AAinst 1, and "Not Installed" otherwise. As a side effect it
        /// repoints the shared company-detail connection to that company. Errors return MSG7 plus
        /// the exception message instead of throwing, and callers compare with "Installed", so an
        /// error acts as not installed. Every call here passes doctype 1 and series 21.
        /// </summary>
        public string checkAAInstalled(string company, string id, short doctype, short series)
        {
            string ret = "Not Installed";

            try
            {
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    var aAccount = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(id, doctype, series, "false");
                    // The loop does not stop at the first match; a single row with AAinst 1 is
                    // enough.
                    foreach (var sa in aAccount)
                    {
                        if (sa.AAinst == 1)
                        {
                            ret = "Installed";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ret = LoggerStrings.MSG7 + ex.Message;
                Logger.Error(LoggerStrings.MSG7, ex);
            }

            return ret;
        }

    }
}
