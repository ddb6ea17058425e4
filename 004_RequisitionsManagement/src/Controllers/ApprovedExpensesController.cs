/*
 * Serves the approved-expenses screens. These are an index page, a paged JSON grid of the expenses
 * the session user created or approved, a detail page with a paged grid of one expense's lines
 * plus column settings, and actions to print or copy an expense. Most actions read the user ID
 * from Session["user"], and several write values into IntervalView (query name, company, sort
 * option, expense ID, record count, print path) for the views to use. Index deletes the user's
 * default saved search ("_" plus the user ID) and picks a sort option. When GetExpenses is given a
 * query name, it adds a creator-or-approver group to that search's saved criteria and keeps only
 * the documents the analytics query returns. Both grid actions page their rows the same way and
 * return the page count, page, record count and rows.
 */
namespace RequisitionsManagement.Controllers
{
    using ValriTix.Shared;
    using ValriTix.Shared.Interfaces;
    using mproveAnalytics;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.Repositories;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using RequisitionsManagement.Reports.ExpenseReports;
    using RequisitionsManagement.Resources.Views;
    using RequisitionsManagement.Resources.Views.Logger;
    using RequisitionsManagement.Utils;
    using RequisitionsManagement.ViewModel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Web.Mvc;
    /// <summary>
    /// Duration 0 with NoStore, varying on every parameter, keeps these responses out of output and
    /// browser caches, so each request rebuilds its data from the repositories.
    /// </summary>
    [OutputCache(Duration = 0, NoStore = true, VaryByParam = "*")]
    public class ApprovedExpensesController : BaseController
    {
        /// <summary>
        /// Saved searches (header and detail rows) and the analytics call that runs them; used by
        /// DeleteSearch and GetExpenses.
        /// </summary>
        private IeDMQueriesUnitOfWork _queriesUnitOfWork;
        /// <summary>
        /// Expense data: expenses, lines, GP links, approvers, line comments, user and expense
        /// setup, plus the copy and print calls.
        /// </summary>
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// General lookups: users' default company, projects, GL accounts, companies, requisition
        /// types, approval statuses and proxy logging.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Each dependency is checked before any is stored. A null one fails construction with a
        /// ValriTixException wrapping an ArgumentNullException that names the parameter. The
        /// logging service goes to BaseController, which supplies Logger.
        /// </summary>
        public ApprovedExpensesController(IUnitOfWork unitOfWork, IExpenseUnitOfWork expenseUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null)
            {
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            }

            if (expenseUnitOfWork == null)
            {
                throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            }

            if (queriesUnitOfWork == null)
            {
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            }

            _unitOfWork = unitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
        }

        /// <summary>
        /// Opens the approved-expenses page after resetting per-user state. It deletes the default
        /// search, clears search_id, looks up the default company, and takes the sort option from
        /// the user's expense setup (by ID, otherwise by document date).
        /// </summary>
        public ViewResult Index()
        {
            // Session["user"] must be set; ToString on a missing entry throws before the view is
            // reached.
            string strUser = Session["user"].ToString();
            ExpenseUserSetup myexpUser;         
            // The default search name is "_" plus the trimmed user ID, e.g. "_ABC" for user " ABC
            // ". Deleting it means a later lookup of that name finds no saved criteria.
            IntervalView.queryname = "_" + strUser.Trim();
            DeleteSearch(IntervalView.queryname);
            IntervalView.search_id = "";
            // The company comes from the user's default company and is also the key for the
            // expense user setup read next.
            IntervalView.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(strUser).Trim();
            myexpUser = _expenseUnitOfWork.ExpenseUserSetupRepository.GetDefaults(strUser, IntervalView.usercmpn_id);
            // If GetDefaults returns null, reading SORTTYPE throws. The catch then falls back to
            // sorting by expense ID and logs MSG22, so Index still renders.
            try
            { if (myexpUser.SORTTYPE == (int)DataBaseSortSettings.ByID)
                { IntervalView.SortOption = "eDM_Expense_ID"; }
                else { IntervalView.SortOption = "DOCDATE"; }
            }
            catch (Exception e)
            {
                IntervalView.SortOption = "eDM_Expense_ID";
                Logger.Error(LoggerStrings.MSG22, e);
            }
            return View();
        }

        /// <summary>
        /// Removes the user's saved search of the given name: detail rows first, then the header
        /// row, then one Save commits both. A null or empty name means the default "_"+user search.
        /// Names and user IDs are compared trimmed on both sides, so padding in stored values
        /// doesn't prevent a match.
        /// </summary>
        private void DeleteSearch(string queryname)
        {
            string strUser = (string)Session["user"];
            if (queryname == null || queryname == string.Empty)
                queryname = "_" + strUser.Trim();
            // ToList materialises the matching detail rows before any Delete, so the loop doesn't
            // change the sequence it is reading.
            IEnumerable<eDMQueryDetails> eDMQD = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == strUser.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList<eDMQueryDetails>();
            if (eDMQD != null)
            {
                foreach (eDMQueryDetails q in eDMQD)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(q);
                }
                // The header may already be gone; only an existing one is deleted, and Save still
                // runs for the detail deletions.
                eDMQuery eDMQ = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == strUser.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault<eDMQuery>();
                if (eDMQ != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(eDMQ);
                }
                _queriesUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Grid source for approved expenses. sidx names the ApprovedExpensesViewModel property to
        /// sort by. sord equal to "desc" (ordinal, case-sensitive) sorts descending, and any other
        /// value sorts ascending. page is 1-based and rows is the page size. The "query" parameter
        /// must be present because it is trimmed: an empty value shows every expense, and a name
        /// applies that saved search.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenses(string sidx, string sord, int page, int rows)
        {
            PropertyInfo propertyInfo;
            string dtFormat;
            int i;
            string ATTCH, CMNTS, ID, STATUS;
            string strUser = (string)Session["user"];
            string queryname = Request.Params.Get("query");
            List<eDM_QueryExpense> queryResults = null;            
            if (queryname.Trim() != "")
            {
                string strQuery = string.Empty;
                // Loads the saved detail rows of the named search for this user; the user filter
                // is applied again in memory after the repository query.
                List<eDMQueryDetails> queryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == strUser.Trim()).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == strUser.Trim()).ToList();
                eDMQuery eDMQ = _queriesUnitOfWork.QueryRepository.Get(q1 => q1.USERID.Trim() == strUser.Trim() && q1.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault<eDMQuery>();
                eDMQueryDetails eDMQD = new eDMQueryDetails();
                eDMQD.USERID = strUser.Trim();
                // Four rows are appended after the saved criteria: an opening "(" marker, Creator
                // equals user linked with OR, Approver equals user linked with AND, and a closing
                // ")" marker carrying AND. They go into the in-memory list only; nothing here adds
                // them to a repository or saves them.
                eDMQueryDetails eDM_start = new eDMQueryDetails();
                eDM_start.USERID = strUser.Trim();
                eDM_start.QueryType = mProveQuery.QueryTypeShort("(");
                eDMQueryDetails eDM_creator = new eDMQueryDetails();
                eDM_creator.USERID = strUser.Trim();
                eDM_creator.FieldName = "Creator";
                eDM_creator.FromString = strUser.Trim();
                eDM_creator.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                eDM_creator.QueryType = mProveQuery.QueryTypeShort("String");
                eDM_creator.LinkOperation = mProveQuery.LinkOperationShort("OR");
                eDMQueryDetails edM_Approver = new eDMQueryDetails();
                edM_Approver.USERID = strUser.Trim();
                edM_Approver.FieldName = "Approver";
                edM_Approver.FromString = strUser.Trim();
                edM_Approver.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                edM_Approver.QueryType = mProveQuery.QueryTypeShort("String");
                edM_Approver.LinkOperation = mProveQuery.LinkOperationShort("AND");
                eDMQueryDetails eDM_end = new eDMQueryDetails();
                eDM_end.USERID = strUser.Trim();
                eDM_end.QueryType = mProveQuery.QueryTypeShort(")");
                eDM_end.QueryOperation = mProveQuery.QueryOperationShort("AND");
                queryDetails.Add(eDM_start);
                queryDetails.Add(eDM_creator);
                queryDetails.Add(edM_Approver);
                queryDetails.Add(eDM_end);
                // The analytics call receives the saved rows followed by the appended group and
                // returns the matching documents. strQuery is passed by ref and not read
                // afterwards.
                queryResults = _queriesUnitOfWork.Analytics.GetExpensesQueryResults(queryDetails, ref strQuery);
            }
            IEnumerable<eDM_sp_GetMyApprovedExpensesResult> expenses;
            List<ApprovedExpensesViewModel> expstoshow;
            // queryResults stays null when no query name was given, which CreateApprovedModel
            // treats as no filter. Only expstoshow is used below.
            CreateApprovedModel(strUser, queryResults, out expenses, out expstoshow);   
            // GetProperty returns null for a name that is not a public property, and the match is
            // case-sensitive. In that case no rows are built and rows is null in the JSON, while
            // total and records still reflect the full list.
            propertyInfo = typeof(ApprovedExpensesViewModel).GetProperty(sidx); // this is pretty cool - reflection
            int totalRecords = expstoshow.Count();
            // The full count, taken before paging, is also stored in IntervalView.QtyExpApproved.
            IntervalView.QtyExpApproved = totalRecords;
            // Dates are formatted with the current culture's short date pattern, e.g. "M/d/yyyy"
            // under en-US.
            dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            Array jsonData = null;
            i = 0;
            ATTCH = string.Empty;
            CMNTS = string.Empty;
            ID = string.Empty;
            STATUS = string.Empty;
            if (propertyInfo != null)
            {
                // The whole list is ordered by the reflected property value, then
                // Skip((page-1)*rows).Take(rows) cuts the page. With 23 records, rows 10 and page
                // 3, it skips 20 and returns 3 rows.
                jsonData = string.Compare(sord, "desc", StringComparison.Ordinal) == 0
                           ? (from myExps in expstoshow
                              orderby propertyInfo.GetValue(myExps, null) descending
                              select new
                                     {
                                         // i takes the counter's value before the increment,
                                         // numbering rows as they are projected. The cells follow
                                         // the grid's column order: escaped GP number as row ID,
                                         // expense ID, company, origin, document date, approval
                                         // date, GP number, employee, currency, amount, attachment
                                         // flag, comment flag and status.
                                         i = i++,
                                         cell = new[]
                                         {
                                             ID = StringHelper.GetSafeJSStringEXP(myExps.GPNUMBER.Trim()),
                                             myExps.eDM_Expense_ID.GetSafeJSString(),
                                             myExps.COMPANYNAME.Trim(),
                                             myExps.ORIGIN,
                                             myExps.DOCDATE.ToString(dtFormat),
                                             myExps.APPDATE.ToString(dtFormat),
                                             myExps.GPNUMBER.Trim(),
                                             myExps.EMPLNAME.Trim(),
                                             myExps.CURRENCY.Trim(),
                                             myExps.ORSUBTOTAL.ToString(),
                                             ATTCH = myExps.ATTCH,
                                             CMNTS = myExps.CMNTS,
                                             STATUS = (myExps.STATUS).ToString()
                                         }
                                     }).Skip((page - 1) * rows).Take(rows).ToArray()
                           : (from myExps in expstoshow
                              orderby propertyInfo.GetValue(myExps, null)
                              select new
                                     {
                                         // The ascending branch builds the same cells as the
                                         // descending one; only the orderby direction differs.
                                         i = i++,
                                         cell = new[]
                                         {
                                             ID = StringHelper.GetSafeJSStringEXP(myExps.GPNUMBER.Trim()),
                                             myExps.eDM_Expense_ID.GetSafeJSString(),
                                             myExps.COMPANYNAME.Trim(),
                                             myExps.ORIGIN,
                                             myExps.DOCDATE.ToString(dtFormat),
                                             myExps.APPDATE.ToString(dtFormat),
                                             myExps.GPNUMBER.Trim(),
                                             myExps.EMPLNAME.Trim(),
                                             myExps.CURRENCY.Trim(),
                                             myExps.ORSUBTOTAL.ToString(),
                                             ATTCH = myExps.ATTCH,
                                             CMNTS = myExps.CMNTS,
                                             STATUS = (myExps.STATUS).ToString()
                                         }
                                     }).Skip((page - 1) * rows).Take(rows).ToArray();
            }
            // total is the page count rounded up: 23 records at 10 rows per page gives 3.
            var jsonDataResult = new { total = (int)Math.Ceiling((double)totalRecords / (double)rows), page, records = totalRecords, rows = jsonData };
            return Json(jsonDataResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the grid model from GetApprovedExpensesDirect for the user. Without query
        /// results, every returned expense is kept. With them, only expenses whose trimmed ID
        /// equals a trimmed Document_Number in the results are kept, so an empty result list gives
        /// an empty grid.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QueryExpense> queryResults, out IEnumerable<eDM_sp_GetMyApprovedExpensesResult> expenses, out List<ApprovedExpensesViewModel> expstoshow)
        {
            expenses = queryResults == null
                            ? _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(user_id).ToList()
                            : _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(user_id).Where(c => (queryResults.Select(c1 => c1.Document_Number.Trim())).Contains(c.eDM_Expense_ID.Trim())).ToList();

            // ORIGIN is "Requestor" when the expense's USERID matches the user (trimmed) and
            // "Approver" otherwise. APPDATE converts IntegrationTimestamp, and SUBTOTAL and
            // ORSUBTOTAL both take the same SUBTOTAL value.
            expstoshow = expenses.Select(expens => new ApprovedExpensesViewModel
                                               {
                                                   eDM_Expense_ID = expens.eDM_Expense_ID,
                                                   INTERID = expens.INTERID,
                                                   COMPANYNAME = expens.CMPNYNAM.Trim(),
                                                   USERID = expens.USERID,
                                                   ORIGIN = expens.USERID.Trim() == user_id.Trim() ? "Requestor" : "Approver",
                                                   DOCDATE = expens.DOCDATE,
                                                   APPDATE = Convert.ToDateTime(expens.IntegrationTimestamp),
                                                   GPNUMBER = expens.GPNUMBER,
                                                   SUBTOTAL = expens.SUBTOTAL,
                                                   CURRENCY = expens.CURNCYID,
                                                   ORSUBTOTAL = expens.SUBTOTAL,
                                                   EMPLNAME = expens.EMPLNAME,
                                                   ATTCH = expens.ATTCH,
                                                   CMNTS = expens.CMNTS,
                                                   STATUS = expens.Status
                                               }).ToList();
        }            

        [HttpPost]
        public ActionResult GetApproversList(string expense_id)
        {
            var approvers = _expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovers(expense_id);
            var jsonDataResult = new
            {
                cell = approvers.ToArray()
            };
            return Json(jsonDataResult, JsonRequestBehavior.AllowGet);
        }
       
        /// <summary>
        /// Detail page for the expense named in the "exp" parameter. popup=1 selects the simple
        /// layout, and any other value or none selects _Layout3. IntervalView receives the user,
        /// the trimmed expense ID, and the expense's company and document type, both empty when no
        /// expense matches; the page still renders in that case.
        /// </summary>
        public ViewResult ExpenseDetails()
        {
            IntervalView.user_id = (string)Session["user"];
            string popup = Request.Params.Get("popup");
            string LayoutPage = "";
            if (popup == "1")
            {
                LayoutPage = "~/Views/Shared/_Simple.cshtml";
            }
            else
            {
                LayoutPage = "~/Views/Shared/_Layout3.cshtml";               
            }
            string sExpNo = Request.Params.Get("exp") != null ? Request.Params.Get("exp").Trim() : string.Empty;
            IntervalView.expense_id = sExpNo;
            Expense expense = _expenseUnitOfWork.ExpenseRepository.Get(exp => exp.eDM_Expense_ID.Trim() == sExpNo.Trim()).FirstOrDefault<Expense>();
            IntervalView.usercmpn_id = expense != null ? expense.INTERID.Trim() : "";
            IntervalView.exptype_id = expense != null ? expense.DOCTYPE.ToString().Trim() : "";

            // The second argument to View is the master layout, so the same ExpenseDetails view
            // renders inside either frame.
            return View("ExpenseDetails", LayoutPage);           
        }                  
       
        [HttpPost]
        public ActionResult GetExpenseDetails(string sidx, string sord, int page, int rows)
        {
            int i;
            string CMNTS, ACTNUMST, eDM_Document_Path, DPCUR, HASRCPT, BILLABLE, REIMB, ACTDESCR;
            string strUser = (string)Session["user"];           
            string sExpNo = Request.Params.Get("expnum") ?? string.Empty;
            string dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;            
            var expense = _expenseUnitOfWork.ExpenseRepository.Get(exp => exp.eDM_Expense_ID.Trim() == sExpNo.Trim()).FirstOrDefault<Expense>();
            // An unknown expense number gives an empty grid with the settings for document type 0
            // rather than an error.
            if (expense == null)
            {
                return Json(new { total = 0, page, records = 0, rows = new object[0], fieldSettings = GetFieldSettings(0) }, JsonRequestBehavior.AllowGet);
            }
            // Only the creator, or a user whose GetApprovedExpensesDirect list includes this
            // expense, may read its lines. Anyone else gets HTTP 403 and no data.
            if (expense.USERID.Trim() != strUser.Trim() &&
                !_expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(strUser).Any(e => e.eDM_Expense_ID.Trim() == expense.eDM_Expense_ID.Trim()))
            {
                return new HttpStatusCodeResult(403);
            }
            IList<SpecialExpense> jsonData = new List<SpecialExpense>();
            // For these status codes, lines are joined with GP links on trimmed expense ID and
            // line ORD. This is an inner join: a line with no link is left out, and a line with
            // two links appears twice. Other statuses list every line with an empty GP number and
            // a 1900-01-01 date.
            if (expense.Status == 2 || expense.Status == 4 || expense.Status == 7 || expense.Status == 8) 
            {
                // Date keeps only the date part of the link's integration timestamp.
                var gplinks = _expenseUnitOfWork.ExpenseRepository.GetGPLinks()
                    .Select(links => new
                    {
                        eDM_Expense_ID = links.eDM_Expense_ID,
                        GPNo = links.GPNo,
                        Expense_ORD = links.Expense_ORD,
                        Date = links.IntegrationTimestamp.Date
                    });
                var jsonData1 = from expens in expense.ExpenseLines
                               from links in gplinks
                               where links.eDM_Expense_ID.Trim() == expens.eDM_Expense_ID.Trim() &&
                                     links.Expense_ORD == expens.ORD
                               select new SpecialExpense
                                          {
                                              expens = expens,
                                              INTERID = expense.INTERID,
                                              USERID = expense.USERID,
                                              GPNo = links.GPNo,
                                              Date = links.Date
                                          };
                jsonData = jsonData1.ToList();
            }
            else 
            {           
                    // GPNo is set to an empty string rather than null, so the later Trim on it
                    // succeeds.
                    var jsonData1 = from expens in expense.ExpenseLines
                                    select new SpecialExpense
                                              {
                                                  expens = expens,
                                                  INTERID = expense.INTERID,
                                                  USERID = expense.USERID,
                                                  GPNo = string.Empty,
                                                  Date = new DateTime(1900, 1, 1)
                                              };
                    jsonData = jsonData1.ToList();
            }
            // Counted after the join, so a line repeated by several links counts as several
            // records.
            int totalRecords = jsonData.Count();
            Array jsonRows = null;
            i = 0;
                CMNTS = ACTNUMST = eDM_Document_Path = DPCUR = HASRCPT = string.Empty;
                BILLABLE = REIMB = ACTDESCR = string.Empty;
                // Neither branch applies an orderby, so rows keep the order of jsonData whatever
                // sord is; only the page is cut from it.
                jsonRows = string.Compare(sord, "desc", StringComparison.Ordinal) == 0
                       ? (from myExps in jsonData
                          select new
                                     {
                                         // Cells in column order: ORD, expense date, type, project
                                         // number and name, cost category, receipt flag, mileage,
                                         // currency, exchange rate, billable and reimbursable
                                         // flags, customer, description, and account index. Then
                                         // come account number and description, looked up only for
                                         // a positive index, followed by extended cost, tax, GP
                                         // number, document path, and the line's comment count.
                                         // Last are currency decimal places, falling back to the
                                         // company default when the line has none.
                                         i = i++,
                                         cell = new[]
                                                {
                                                    (myExps.expens.ORD).ToString(),
                                                    myExps.expens.EXPDATE.Value.ToString(dtFormat),
                                                    myExps.expens.eDM_ExpenseType_ID.GetSafeJSString(),
                                                    myExps.expens.PAPROJNUMBER.GetSafeJSString(),
                                                    _unitOfWork.ProjectRepository.GetProjectNameByID(myExps.INTERID, myExps.expens.PAPROJNUMBER).GetSafeJSString(),
                                                    myExps.expens.PACOSTCATID.GetSafeJSString(),
                                                        HASRCPT = (myExps.expens.HasReceipt == 0 ? "No" : "Yes"),
                                                    (myExps.expens.Mileage).ToString(), 
                                                    myExps.expens.CURNCYID.GetSafeJSString(),
                                                    myExps.expens.XCHGRATE.ToString(), 
                                                    BILLABLE = (myExps.expens.eDM_Billable == 0 ? "No" : "Yes"),
                                                    REIMB = (myExps.expens.eDM_Reimbursable == 0 ? "No" : "Yes"),
                                                    myExps.expens.CUSTNMBR.GetSafeJSString(),
                                                    myExps.expens.DSCRIPTN.GetSafeJSString(),
                                                    (myExps.expens.ACTINDX).ToString(), 
                                                    ACTNUMST = (myExps.expens.ACTINDX != null && myExps.expens.ACTINDX > 0) ? _unitOfWork.GLAccountRepository.GetAccountDetails(myExps.INTERID, (int)myExps.expens.ACTINDX, string.Empty, (int)DataBaseACTNUMSDATypes.MainACTNUMST).ACTNUMST.GetSafeJSString() : string.Empty,
                                                    ACTDESCR = (myExps.expens.ACTINDX != null && myExps.expens.ACTINDX > 0) ? _unitOfWork.GLAccountRepository.GetAccountDetails(myExps.INTERID, (int)myExps.expens.ACTINDX, string.Empty, (int)DataBaseACTNUMSDATypes.MainACTNUMST).ACTDESCR.GetSafeJSString() : string.Empty, 
                                                    myExps.expens.EXTDCOST.ToString(), myExps.expens.TaxAmount.ToString(),
                                                    myExps.GPNo.Trim(),
                                                    eDM_Document_Path = (myExps.expens.eDM_Document_Path != null ? myExps.expens.eDM_Document_Path.GetSafeJSString() : string.Empty),
                                                    CMNTS = _expenseUnitOfWork.ExpenseLineCommentsRepository.GetCommentsCount(sExpNo, myExps.expens.ORD).ToString(),
                                                    DPCUR = myExps.expens.DPCurrency == null ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(myExps.INTERID.Trim()).DECPLCUR.ToString() : myExps.expens.DPCurrency.ToString()                                                
                                                }
                                     }
                              ).Skip((page - 1) * rows).Take(rows).ToArray()
                       : (from myExps in jsonData
                          select new
                                     {
                                         // Same cells as the other branch. Each row calls
                                         // repositories for the project name, account details
                                         // (twice when the index is positive), the comment count,
                                         // and possibly the company decimals.
                                         i = i++,
                                         cell = new[]
                                                {
                                                    (myExps.expens.ORD).ToString(),
                                                    myExps.expens.EXPDATE.Value.ToString(dtFormat),
                                                    myExps.expens.eDM_ExpenseType_ID.GetSafeJSString(),
                                                    myExps.expens.PAPROJNUMBER.GetSafeJSString(),
                                                    _unitOfWork.ProjectRepository.GetProjectNameByID(myExps.INTERID, myExps.expens.PAPROJNUMBER).GetSafeJSString(),
                                                    myExps.expens.PACOSTCATID.GetSafeJSString(),
                                                        HASRCPT = (myExps.expens.HasReceipt == 0 ? "No" : "Yes"),
                                                    (myExps.expens.Mileage).ToString(), 
                                                    myExps.expens.CURNCYID.GetSafeJSString(),
                                                    myExps.expens.XCHGRATE.ToString(), 
                                                    BILLABLE = (myExps.expens.eDM_Billable == 0 ? "No" : "Yes"),
                                                    REIMB = (myExps.expens.eDM_Reimbursable == 0 ? "No" : "Yes"),
                                                    myExps.expens.CUSTNMBR.GetSafeJSString(),
                                                    myExps.expens.DSCRIPTN.GetSafeJSString(),
                                                    (myExps.expens.ACTINDX).ToString(), 
                                                    ACTNUMST = (myExps.expens.ACTINDX != null && myExps.expens.ACTINDX > 0) ? _unitOfWork.GLAccountRepository.GetAccountDetails(myExps.INTERID, (int)myExps.expens.ACTINDX, string.Empty, (int)DataBaseACTNUMSDATypes.MainACTNUMST).ACTNUMST.GetSafeJSString() : string.Empty,
                                                    ACTDESCR = (myExps.expens.ACTINDX != null && myExps.expens.ACTINDX > 0) ? _unitOfWork.GLAccountRepository.GetAccountDetails(myExps.INTERID, (int)myExps.expens.ACTINDX, string.Empty, (int)DataBaseACTNUMSDATypes.MainACTNUMST).ACTDESCR.GetSafeJSString() : string.Empty, 
                                                    myExps.expens.EXTDCOST.ToString(), myExps.expens.TaxAmount.ToString(),
                                                    myExps.GPNo.Trim(),
                                                    eDM_Document_Path = (myExps.expens.eDM_Document_Path != null ? myExps.expens.eDM_Document_Path.GetSafeJSString() : string.Empty),
                                                    CMNTS = _expenseUnitOfWork.ExpenseLineCommentsRepository.GetCommentsCount(sExpNo, myExps.expens.ORD).ToString(),
                                                    DPCUR = myExps.expens.DPCurrency == null ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(myExps.INTERID.Trim()).DECPLCUR.ToString() : myExps.expens.DPCurrency.ToString()
                                                }
                                     }
                              ).Skip((page - 1) * rows).Take(rows).ToArray();

            // expense cannot be null here because that case returned earlier, so the settings
            // always use its DOCTYPE.
            var jsonDataResult = new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page,
                records = totalRecords,
                rows = jsonRows,
                fieldSettings = GetFieldSettings(expense != null ? expense.DOCTYPE : 0)
            };
            return Json(jsonDataResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns an anonymous object of Show* visibility flags and Lng* column labels for the
        /// detail grid. Both branches compute the flags the same way: from the expense setup when
        /// one exists, otherwise from fixed defaults. The defaults show GL account, expense date,
        /// total, description and type and hide the rest. Project number, project name and cost
        /// category show only for the ProjectBased document type, and when a setup exists they also
        /// need its matching Display flag.
        /// </summary>
        protected object GetFieldSettings(int document_type)
        {
            var expensesSetup = _expenseUnitOfWork.ExpenseSetupRepository.Get();
            string cultName = CultureInfo.CurrentCulture.Name;

            // Labels come from the setup, escaped for JavaScript, when Session["showLang"] is
            // "false" or the culture is en-GB; otherwise they come from the
            // RequisitionAdminStrings resources. Session["showLang"] must be set, since ToString
            // is called on it.
            if (Session["showLang"].ToString().Trim() == "false" || cultName.Trim() == "en-GB")
            {
                // Example: with no setup row, ShowGLAccount is true, ShowCurrency is false and
                // LngCurrency falls back to "Curr.". With a setup whose DisplayProjectName is
                // true, ShowProjName is still false for any document type other than ProjectBased.
                var fieldsettings = new
                {
                    ShowBudgetedAmount = (expensesSetup != null) ? expensesSetup.BudgetCheckActive : false,
                    ShowBudgetedOverride = (expensesSetup != null) ? expensesSetup.BudgetOverrideActive : false,
                    ShowProjectRelatedCols = (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowExpCostCategory =
                (expensesSetup != null)
                    ? (expensesSetup.DisplayCostCategory &&
                       document_type == (int)RequisitionTypes.ProjectBased)
                    : (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowCurrency = (expensesSetup != null) ? expensesSetup.DisplayCurrency : false,
                    ShowGLAccount = (expensesSetup != null) ? expensesSetup.DisplayGLCode : true,
                    ShowGLDescription = (expensesSetup != null) ? expensesSetup.DisplayGLDesc : false,
                    ShowProjName =
                (expensesSetup != null)
                    ? (expensesSetup.DisplayProjectName && document_type == (int)RequisitionTypes.ProjectBased)
                    : (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowProjNo =
                (expensesSetup != null)
                    ? (expensesSetup.DisplayProjectNumber &&
                       document_type == (int)RequisitionTypes.ProjectBased)
                    : (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowExpDate = (expensesSetup != null) ? expensesSetup.DisplayExpenseDate : true,
                    ShowExpTotal = (expensesSetup != null) ? expensesSetup.DisplayExpenseTotal : true,
                    ShowBudgetAmt = (expensesSetup != null) ? expensesSetup.DisplayBudgetAmount : false,
                    ShowTaxAmt = (expensesSetup != null) ? expensesSetup.DisplayTaxAmount : false,
                    ShowAACode = (expensesSetup != null) ? expensesSetup.DisplayAACode : false,
                    ShowBillable = (expensesSetup != null) ? expensesSetup.DisplayBillable : false,
                    ShowCustNmbr = (expensesSetup != null) ? expensesSetup.DisplayCustomer : false,
                    ShowDesc = (expensesSetup != null) ? expensesSetup.DisplayDescription : true,
                    ShowXchgRate = (expensesSetup != null) ? expensesSetup.DisplayExchangeRate : false,
                    ShowExpType = (expensesSetup != null) ? expensesSetup.DisplayExpenseType : true,
                    ShowHasRcpt = (expensesSetup != null) ? expensesSetup.DisplayHasRcpt : false,
                    ShowMileage = (expensesSetup != null) ? expensesSetup.DisplayMileage : false,
                    ShowReimb = (expensesSetup != null) ? expensesSetup.DisplayReimburse : false,
                    LngCostCategory =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelCostCategory)) : "Cost Cat.",
                    LngCurrency =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelCurrency)) : "Curr.",
                    LngGLAccount =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelGLCode)) : "Account",
                    LngGLDescription =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelGLDesc)) : "Acct Desc.",
                    LngProjName =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelProjectName)) : "Prj. Name",
                    LngProjNo =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelProjectNumber)) : "Prj. No.",
                    LngExpDate =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelExpenseDate)) : "Exp. Date",
                    LngExpTotal =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelExpenseTotal)) : "Exp. Total",
                    LngBudgetAmt =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelBudgetAmount)) : "Bdgt. Amt.",
                    LngTaxAmt =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelTaxAmount)) : "Tax Amt.",
                    LngAACode =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelAACode)) : "AA Code",
                    LngBillable =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelBillable)) : "Billable",
                    LngCustNmbr =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelCustomer)) : "Customer",
                    LngDesc =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelDescription)) : "Desc.",
                    LngXchgRate =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelExchangeRate)) : "Xchg. Rate",
                    LngExpType =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelExpenseType)) : "Exp. Typ.",
                    LngHasRcpt = (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelHasRcpt)) : "Rcpt",
                    LngMileage =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelMileage)) : "Mileage",
                    LngReimb =
                (expensesSetup != null) ? StringHelper.GetSafeJSString((expensesSetup.LabelReimburse)) : "Reimburse"
                };
                return fieldsettings;
            }
            else
            {
                // The labels here come from the resource strings and ignore the setup's label
                // fields; the Show* flags still read the setup.
                var fieldsettings = new
                {
                    ShowBudgetedAmount = (expensesSetup != null) ? expensesSetup.BudgetCheckActive : false,
                    ShowBudgetedOverride = (expensesSetup != null) ? expensesSetup.BudgetOverrideActive : false,
                    ShowProjectRelatedCols = (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowExpCostCategory =
                (expensesSetup != null)
                    ? (expensesSetup.DisplayCostCategory &&
                       document_type == (int)RequisitionTypes.ProjectBased)
                    : (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowCurrency = (expensesSetup != null) ? expensesSetup.DisplayCurrency : false,
                    ShowGLAccount = (expensesSetup != null) ? expensesSetup.DisplayGLCode : true,
                    ShowGLDescription = (expensesSetup != null) ? expensesSetup.DisplayGLDesc : false,
                    ShowProjName =
                (expensesSetup != null)
                    ? (expensesSetup.DisplayProjectName && document_type == (int)RequisitionTypes.ProjectBased)
                    : (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowProjNo =
                (expensesSetup != null)
                    ? (expensesSetup.DisplayProjectNumber &&
                       document_type == (int)RequisitionTypes.ProjectBased)
                    : (document_type == (int)RequisitionTypes.ProjectBased),
                    ShowExpDate = (expensesSetup != null) ? expensesSetup.DisplayExpenseDate : true,
                    ShowExpTotal = (expensesSetup != null) ? expensesSetup.DisplayExpenseTotal : true,
                    ShowBudgetAmt = (expensesSetup != null) ? expensesSetup.DisplayBudgetAmount : false,
                    ShowTaxAmt = (expensesSetup != null) ? expensesSetup.DisplayTaxAmount : false,
                    ShowAACode = (expensesSetup != null) ? expensesSetup.DisplayAACode : false,
                    ShowBillable = (expensesSetup != null) ? expensesSetup.DisplayBillable : false,
                    ShowCustNmbr = (expensesSetup != null) ? expensesSetup.DisplayCustomer : false,
                    ShowDesc = (expensesSetup != null) ? expensesSetup.DisplayDescription : true,
                    ShowXchgRate = (expensesSetup != null) ? expensesSetup.DisplayExchangeRate : false,
                    ShowExpType = (expensesSetup != null) ? expensesSetup.DisplayExpenseType : true,
                    ShowHasRcpt = (expensesSetup != null) ? expensesSetup.DisplayHasRcpt : false,
                    ShowMileage = (expensesSetup != null) ? expensesSetup.DisplayMileage : false,
                    ShowReimb = (expensesSetup != null) ? expensesSetup.DisplayReimburse : false,
                    LngCostCategory =
                RequisitionAdminStrings.CostCategory,
                    LngCurrency =
                RequisitionAdminStrings.Currency,
                    LngGLAccount =
                RequisitionAdminStrings.GLCode,
                    LngGLDescription =
                RequisitionAdminStrings.GLDescription,
                    LngProjName =
                RequisitionAdminStrings.ProjectName,
                    LngProjNo =
                RequisitionAdminStrings.ProjectNumber,
                    LngExpDate =
                RequisitionAdminStrings.ExpenseDate,
                    LngExpTotal =
                RequisitionAdminStrings.ExpenseTotal,
                    LngBudgetAmt =
                RequisitionAdminStrings.BudgetAmount,
                    LngTaxAmt =
                RequisitionAdminStrings.TaxAmount,
                    LngAACode =
                RequisitionAdminStrings.AACode,
                    LngBillable =
                RequisitionAdminStrings.Billable,
                    LngCustNmbr =
                RequisitionAdminStrings.Customer,
                    LngDesc =
                RequisitionAdminStrings.Description,
                    LngXchgRate =
                RequisitionAdminStrings.ExchangeRate,
                    LngExpType =
                RequisitionAdminStrings.ExpenseType,
                    LngHasRcpt = RequisitionAdminStrings.HasRcpt,
                    LngMileage =
                RequisitionAdminStrings.Mileage,
                    LngReimb =
                RequisitionAdminStrings.Reimburse
                };
                return fieldsettings;
            }
        }

        #region Print Expense
        /// <summary>
        /// Produces the printable report for an expense and returns its path as JSON. The expense's
        /// company (INTERID) is found in GetApprovedExpenses for the user. If expnumber is not in
        /// that list, FirstOrDefault returns null, reading INTERID throws, and the outer catch
        /// reports failure.
        /// </summary>
        [HttpPost]
        public ActionResult getClaim(string gpnumber, string expnumber)
        {
            string strUser = (string)Session["user"];            
            bool result = true;
            string path = "";
            string stMessage = "";
            string prefix = string.Empty;
            try
            {
                IEnumerable<Expense> expenses = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpenses(strUser).ToList();
                IEnumerable<Company> companies = _unitOfWork.CompanyRepository.GetCompanies();
                IEnumerable<RequisitionType> reqTypes = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypes();
                IEnumerable<ApprovalStatus> AppStatuses = _unitOfWork.ApprovalStatusRepository.GetApprovalStatuses();
                IEnumerable<ExpensesGPLink> expensesGPLink = _expenseUnitOfWork.ExpenseRepository.GetGPLinks().ToList().Distinct();                
                string expNo = expnumber;
                string exp = (from exps in expenses where exps.eDM_Expense_ID.Trim() == expNo.Trim() select exps).FirstOrDefault().INTERID;                
                // A failure inside PrintReportLogic is logged but not rethrown, so path stays
                // empty and the check below sets success to false with MSG11.
                try
                {
                    path = ExpensePrintCall.PrintReportLogic(expNo, exp, strUser, _expenseUnitOfWork, ref prefix);                 
                }
                catch (Exception ex)
                {
                    Logger.Error(LoggerStrings.MSG31e, ex);
                }
            }
            catch (Exception ex)
            {
                // Reached only before path is assigned, so the message is the exception text
                // followed by a space and the still-empty path.
                result = false;
                stMessage = stMessage + ex.Message + " " + path;
                Logger.Error(LoggerStrings.MSG31e, ex);
            }
            // This runs after both catches, so an empty path always ends in success false. When
            // the outer catch also fired, MSG11 is appended after its message.
            if (path.Trim() == string.Empty)
            {
                result = false;
                stMessage += ExpenseStrings.MSG11;
            }
            var jsonDataResult = new
            {
                success = result,
                message = stMessage,
                Path = path
            };
            // The path is also stored in IntervalView.Path as well as returned in the JSON.
            IntervalView.Path = path;
            return Json(jsonDataResult, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Copy Expense
        /// <summary>
        /// Copies an expense through the repository and returns the new expense ID as NewExpID.
        /// gpnumber, expnumber and the session user are all trimmed first, so none may be null.
        /// </summary>
        [HttpPost]
        public ActionResult CopyExpense(string gpnumber, string expnumber)
        {
            string strVld = "";
            bool result = true;
            string strUser = (string)Session["user"];
            string NewExpID = string.Empty;
            try
            {
               NewExpID = _expenseUnitOfWork.ExpenseRepository.CopyExpense(expnumber.Trim(),gpnumber.Trim(),strUser.Trim());

               // Convert.ToInt16 turns a missing ProxLoginOp into 0. When it equals the Update
               // operation and the acting user differs (trimmed) from Session["orginalUser"], a
               // proxy log row records the source expense, original user, acting user, the source
               // expense's INTERID and a message carrying the new ID.
               if (Convert.ToInt16(Session["ProxLoginOp"]) == (int)MHProxyDBOperations.Update)
               {
                   String useremplid = _expenseUnitOfWork.ExpenseRepository.GetByID(expnumber).INTERID;
                   if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                   {
                       _unitOfWork.UserRepository.updateProxyLoggingTable(expnumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), useremplid, "Exp-ExpenseCopied. New Expense ID: " + NewExpID);
                   }
               }
            }
            catch (Exception ex)
            {
                // Any failure, in the copy or in the proxy logging, returns success false with
                // MSG5fe plus the exception message. If the copy had already finished, NewExpID
                // still carries its ID.
                strVld = LoggerStrings.MSG5fe + ex.Message;
                result = false;
                Logger.Error(LoggerStrings.MSG5fe, ex);
            }
            var jsonDataResult = new { success = result, message = strVld, NewExpID };
            return Json(jsonDataResult, JsonRequestBehavior.AllowGet);
        }
        #endregion

        /// <summary>
        /// Pairs one expense line with its parent's INTERID and USERID and with the GP number and
        /// date of a matching link, or with an empty number and 1900-01-01 when links are not
        /// joined. GetExpenseDetails builds its grid rows from these.
        /// </summary>
        public class SpecialExpense
        {
            public ExpenseLine expens { get; set; }
            public string INTERID { get; set; }
            public string USERID { get; set; }
            public string GPNo { get; set; }
            public DateTime Date { get; set; }
        }
    }
}
