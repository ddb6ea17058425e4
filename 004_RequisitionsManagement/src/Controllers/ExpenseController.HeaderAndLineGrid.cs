/*
 * Serves one expense's header and lines to the browser as JSON, plus the view that starts an item
 * search. GetExpenseHdr, GetExpenseLine and GetExpenseLines look up the expense, or its lines, by
 * the expense number posted from the client. They enrich each line with display text from project,
 * account, customer, currency and lookup repositories. GetExpenseLines shapes its output as a
 * sorted, paged jqGrid page. Its per-row buttons depend on the current user's pending approvals,
 * read from Session["user"]. UpdateLineTotals, GetExpenseTotal and GetExpenseCurrency each return
 * one computed or looked-up value wrapped in an object named after its variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        /// <summary>
        /// Copies the session user and the trimmed "exp", "cmp" and "etp" request values into
        /// ViewBag for the view; a value absent from the request becomes an empty string, so the
        /// view always receives a string.
        /// </summary>
        public ViewResult SearchItem()
        {
            ViewBag.user_id = (string)Session["user"];
            // The null test must come before Trim, because Params.Get returns null for a key that
            // is not present.
            ViewBag.expense_id = Request.Params.Get("exp") != null ? Request.Params.Get("exp").Trim() : string.Empty;
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.exptype_id = Request.Params.Get("etp") != null ? Request.Params.Get("etp").Trim() : string.Empty;
            return View();
        }



        /// <summary>
        /// Returns the header of the expense named by slctExpnumber, with every field as a string.
        /// When no expense is found, each field falls back to "", except DOCTYPE and RECCOUNT,
        /// which fall back to "0", so the client gets the same shape either way. Dates and amounts
        /// use plain ToString, so they follow the server's current culture.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenseHdr()
        {
            //Get Params
            var slctExpnumber = Request.Params.Get("slctExpnumber");

            //Get the Expense
            var expense = _expenseUnitOfWork.ExpenseRepository.GetByID(slctExpnumber);
            // RECCOUNT is the number of loaded lines on the expense, for example "4" for an
            // expense with four lines, and "0" when the line collection is null.
            var expenseData = new
            {
                EDOCNUMBR = expense != null ? expense.eDM_Expense_ID : "",
                DOCTYPE = expense != null ? expense.DOCTYPE.ToString() : "0",
                DOCDATE = expense != null ? expense.DOCDATE.ToString() : "",
                SUBTOTAL = expense != null ? expense.SUBTOTAL.ToString() : "",
                ORSUBTOT = expense != null ? expense.ORSUBTOT.ToString() : "",
                CURNCYID = expense != null && expense.CURNCYID != null ? expense.CURNCYID : "",
                Status = expense != null ? expense.Status.ToString() : "",
                USERID = expense != null ? expense.USERID : "",
                INTERID = expense != null ? expense.INTERID : "",
                RECCOUNT = expense != null && expense.ExpenseLines != null ? expense.ExpenseLines.Count.ToString() : "0"
            };

            return Json(expenseData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Loads a single expense line by its composite key and returns it with lookup
        /// descriptions, the effective mileage rate and currency decimal places. DPCUR holds the
        /// decimal places of the expense's currency. DPCURFUNC holds those of the company's
        /// functional currency; both are found by matching trimmed currency ids. When the line is
        /// not found, the JSON body is null.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenseLine()
        {
            //Get Params
            var expnum = Request.Params.Get("expnum");
            var expline = Request.Params.Get("expline");
            // The repository key pairs the expense number with the line number, e.g. expnum
            // "EXP001" and expline "3" become ("EXP001", 3). Convert.ToInt32 turns a missing
            // expline into 0 and throws on non-numeric text.
            var Key = new Tuple<string, int>(expnum, Convert.ToInt32(expline));
            var expenseLine = _expenseUnitOfWork.ExpenseLineRepository.GetByID(Key);
            // These lookups stay null unless a line is found; the matching description fields
            // below then fall back to "".
            var costCategory = default(eDM_sp_GetCostCategoriesbyProjectResult);
            var account = default(eDM_sp_GetGLAccountsResult);
            var project = default(eDM_sp_GetProjectsResult);
            var customer = default(eDM_sp_GetCustomersResult);

            // Starts at zero and keeps that value only when no line is found.
            var MileageRate = 0.00m;
            if (expenseLine != null)
            {
                // Every lookup is scoped to the company on the line's parent expense (INTERID),
                // together with the line's own project, cost category, account index and customer.
                costCategory = _unitOfWork.ProjectRepository.GetCostCategoryByID(expenseLine.Expense.INTERID, expenseLine.PAPROJNUMBER, expenseLine.PACOSTCATID);
                account = _unitOfWork.GLAccountRepository.GetAccountDetails(expenseLine.Expense.INTERID, expenseLine.ACTINDX.Value, "", 1);
                project = _unitOfWork.ProjectRepository.GetProjectByID(expenseLine.Expense.INTERID, expenseLine.PAPROJNUMBER);
                customer = _expenseUnitOfWork.CustomerRepository.GetCustomersByID(expenseLine.Expense.INTERID, expenseLine.CUSTNMBR);
                // Prefers the mileage rate set up for the expense's company and user. Any
                // exception falls back to the rate stored on the line itself, including the
                // NullReferenceException raised when no rate row exists.
                try
                {
                    var mileage = _expenseUnitOfWork.ExpenseTypesRepository.getMileageRate(expenseLine.Expense.INTERID, expenseLine.Expense.USERID).FirstOrDefault();
                    MileageRate = mileage.AmountperMR1;
                }
                catch
                {
                    MileageRate = expenseLine.MileRate;
                }

            }

            //prepare data
            var expenseLineData = expenseLine == null ? null : new
            {
                EDMEXPTYP = expenseLine.eDM_ExpenseType_ID,
                HASRCPT = expenseLine.HasReceipt,
                MILAG = expenseLine.Mileage,
                MILRATE = MileageRate,
                EXTRPEPL = expenseLine.ExtraPerson,
                AA_CODE = expenseLine.ACTINDX,
                ACTNUMST = account != null ? account.ACTNUMST.Trim() : "",
                ACTDESC = account != null ? account.ACTDESCR.Trim() : "",
                DSCRPT = expenseLine.DSCRIPTN,
                EDOCCURN = expenseLine.CURNCYID.Trim(),
                EDOCNM = expenseLine.eDM_Expense_ID.Trim(),
                ECOST = expenseLine.EXTDCOST,
                ORI = expenseLine.ORD,
                ORCOST = expenseLine.OREXTCST,
                COSTCT = expenseLine.PACOSTCATID.Trim(),
                PROJCT = expenseLine.PAPROJNUMBER.Trim(),
                TaxAmount = expenseLine.TaxAmount,
                OriginatingTaxAmount = expenseLine.OriginatingTaxAmount,
                EXPDT = expenseLine.EXPDATE.Value.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                COSTCTDESC = costCategory != null ? costCategory.PACOSTCATNME.Trim() : "",
                PROJDESC = project != null ? project.PAprojname.Trim() : "",
                CSTNR = expenseLine.CUSTNMBR,
                CUSTDES = customer != null ? customer.CUSTNAME.Trim() : "",
                EREIMB = expenseLine.eDM_Reimbursable,
                BILLABLE = expenseLine.eDM_Billable,
                AA_Analysis_Code = expenseLine.AA_Analysis_Code,
                AA_Dim_Code = expenseLine.AA_Dim_Code,
                DPCUR = _unitOfWork.CompanyRepository.GetCompanyCurrencies(expenseLine.Expense.INTERID.Trim()).ToList()
                .Where(currency => currency.CURNCYID.Trim() == expenseLine.Expense.CURNCYID.Trim()).Select(currency => currency.DECPLCUR).FirstOrDefault(),
                DPCURFUNC = _unitOfWork.CompanyRepository.GetCompanyCurrencies(expenseLine.Expense.INTERID.Trim()).ToList()
                .Where(currency => currency.CURNCYID.Trim() == _unitOfWork.CompanyRepository.GetFunctionalCurrency(expenseLine.Expense.INTERID).Trim()).Select(currency => currency.DECPLCUR).FirstOrDefault(),
                XCHGRATE = expenseLine.XCHGRATE,
                USERDEF1 = expenseLine.USERDEF1,
                User_Defined_Int01 = expenseLine.User_Defined_Int01,
                USRDAT01 = expenseLine.USRDAT01.Value.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                User_Defined_Chk01 = expenseLine.User_Defined_Chk01,
                USERDEF2 = expenseLine.USERDEF2,
                User_Defined_Int02 = expenseLine.User_Defined_Int02,
                USRDAT02 = expenseLine.USRDAT02.Value.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                User_Defined_Chk02 = expenseLine.User_Defined_Chk02

            };
            //send data to UI
            return Json(expenseLineData, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Builds one page of the line grid for jqGrid. sidx names the ExpenseLine property to sort
        /// on, sord gives the direction, and page and rows select the slice. Row ids, the edit and
        /// delete links and the display columns are built per line. Grid field settings travel back
        /// in userdata.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenseLines(string sidx, string sord, int page, int rows, bool _search, string filters)
        {
            //Get Params
            var sExpNo = Request.Params.Get("slctExpnumber");
            var sCompany = Request.Params.Get("slctCompany");
            var user_id = (string)Session["user"];


            // Points the company-detail unit of work at the database connection of the posted
            // company before any lookup relies on it.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(sCompany.Trim());
            var decPlacesDef = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(sCompany.Trim());

            var Lines = _expenseUnitOfWork.ExpenseLineRepository.GetExpenseLines(sExpNo);
            // Pending approvals for the current user; getEditLink and getDeleteViewLink receive
            // this list to decide what each row offers.
            List<ExpensesApprovalsHeader_TEMP> liIntex = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user_id).ToList();
            var expense = _expenseUnitOfWork.ExpenseRepository.GetByID(sExpNo);
            var funcCurrency = "";
            var isForeignCurrency = false;
            // Flags the lines as foreign currency when the first line's currency differs from the
            // company's functional one, e.g. "EUR" against "USD" gives true. Any failure here,
            // such as an expense with no lines, is logged and leaves funcCurrency as "" and
            // isForeignCurrency as false.
            try
            {
                funcCurrency = _unitOfWork.CompanyRepository.GetFunctionalCurrency(expense.INTERID);
                isForeignCurrency = (Lines.FirstOrDefault().CURNCYID.Trim() == funcCurrency.Trim() ? false : true);
            }
            catch (Exception ex)
            {
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG3a, ex);
            }

            // Favourites stay null when the expense is not found; getFavourite receives whatever
            // is here for every row.
            IEnumerable<ExpenseFavouriteItem> favourites = null;
            if (expense != null)
                favourites = _expenseUnitOfWork.ExpenseFavouriteItemRepository.GetByCompanyByUserByType(expense.INTERID, expense.USERID, expense.DOCTYPE);

            //Filter By Company ID
            if (sCompany != null && sCompany.Trim() == string.Empty)
                if (expense != null)
                    if (expense.INTERID != null)
                        sCompany = expense.INTERID;
            // The sort column is found by reflection from sidx. When ExpenseLine has no such
            // property, no rows are built and results stays null, while the record count and page
            // total are still sent. Before this point, a blank sCompany has been replaced by the
            // expense's company, which the per-row currency lookups use.
            var propertyInfo = typeof(ExpenseLine).GetProperty(sidx);

            // Counts all lines before paging, so records and total describe the whole expense, not
            // the current page.
            var totalRecords = Lines.Count();
            var dtFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // Yields the text "Not Installed" when the expense is missing. The result is passed to
            // getDimDesc for every row and compared with "Installed" when building userdata.
            var AAinstalled = expense != null ? checkAAInstalled(sCompany, sExpNo, (short)expense.DOCTYPE, 21) : "Not Installed";
            Array results = null;
            // Scratch strings handed by ref to the row helpers. One set is shared by every row,
            // and Lookup is shared by several helpers, so each call may overwrite what an earlier
            // call left there.
            string Approved = string.Empty,
                    Reject = string.Empty,
                    EXPTYPE = string.Empty,
                    eDM_Document_Path = string.Empty,
                    CMNTS = string.Empty,
                    MILRATE = string.Empty,
                    FAVITM = string.Empty,
                    DPCUR = string.Empty,
                    DPCURFUNC = string.Empty,
                    ACTDESC = string.Empty,
                    HASRCPT = string.Empty,
                    BILLABLE = string.Empty,
                    REIMB = string.Empty,
                    ACTNUMST = string.Empty,
                    AA_Dim_Code = string.Empty,
                    Lookup = string.Empty,
                    AAinst = string.Empty;

            // Row id counter; it starts at 0 and each projected row takes the next value.
            var i = 0;
            if (propertyInfo != null)
            {
                // Only the exact, case-sensitive text "desc" sorts descending; any other value,
                // including "DESC" or null, sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // The order of the cell array must match the grid's column model on the
                    // client. This branch and the descending one differ only in sort direction, so
                    // a column change has to be made in both. The two decimal-place cells reload
                    // the company currencies for every row. Skip and Take then cut the page, e.g.
                    // page 3 with 20 rows skips 40 lines and takes the next 20.
                    results = (from ExpenseLine line in Lines
                               orderby propertyInfo.GetValue(line, null)
                               select new
                               {
                                   id = i++,
                                   cell = new string[] { 
                    
                         getEditLink(line, liIntex),
                         getDeleteViewLink(line, liIntex),
                         Convert.ToDouble(line.ORD).ToString("0"),
                         getExpTypeDesc(line,ref EXPTYPE),
                         Convert.ToBoolean(line.HasReceipt) ? "True" : "False",
                         getEDocDocumentPath(line, ref eDM_Document_Path),
                         getEDocCMNTS(line,ref CMNTS),
                         line.Mileage.ToString(),
                         getMilRate(line,ref MILRATE),
                         getFavourite(line,ref FAVITM,favourites),
                         line.ExtraPerson.ToString(),
                         line.ACTINDX.ToString(),
                         getStrAccNo(line, ref ACTNUMST),
                         getGLAccountDesc(line,ref ACTDESC),
                         line.DSCRIPTN,
                         line.CURNCYID.Trim(),
                         line.eDM_Expense_ID.Trim(),
                         line.EXTDCOST.ToString(),
                         line.EXTDCOST.ToString(),
                         line.OREXTCST.ToString(),
                         line.OREXTCST.ToString(),
                         line.PACOSTCATID.Trim(),
                         getStrProjName(line,ref Lookup),
                         line.PAPROJNUMBER.Trim(),
                         line.USERDEF1.ToString(),
                         line.eDM_ExpenseType_ID,
                         line.TaxAmount.ToString(),
                         line.OriginatingTaxAmount.ToString(),
                         line.EXPDATE.Value.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                         getStrCCN(line,ref Lookup),
                         line.CUSTNMBR.Trim(),
                         getStrCSTN(line,ref Lookup),
                         line.eDM_Reimbursable.ToString(),
                         getStrReimbDesc(line,ref REIMB),
                         line.eDM_Billable.ToString(),
                         getBillDesc(line,ref BILLABLE),
                         line.AA_Analysis_Code,
                         line.AA_Dim_Code,
                         getDimDesc(line,ref AA_Dim_Code,ref Lookup,AAinstalled),
                         _unitOfWork.CompanyRepository.GetCompanyCurrencies(sCompany.Trim()).ToList().Where(currency => currency.CURNCYID.Trim() == line.CURNCYID.Trim()).FirstOrDefault().DECPLCUR.ToString(),
                         _unitOfWork.CompanyRepository.GetCompanyCurrencies(sCompany.Trim()).ToList().Where(currency => currency.ISOCURRC.Trim() == funcCurrency.Trim()).FirstOrDefault().DECPLCUR.ToString(),
                         line.XCHGRATE.ToString(),
                         line.USERDEF1.Trim(),
                         line.User_Defined_Int01.ToString(),
                         line.USRDAT01.Value.ToString(dtFormat),
                         line.User_Defined_Chk01.ToString(),
                         line.USERDEF2.Trim(),
                         line.User_Defined_Int02.ToString(),
                         line.USRDAT02.Value.ToString(dtFormat),
                         line.User_Defined_Chk02.ToString()
                                        }
                               }).Skip((page - 1) * rows)
                                                          .Take(rows)
                                                          .ToArray();
                }
                else
                {
                    // Mirror of the ascending branch with the sort reversed; keep its cell list
                    // identical to the one above.
                    results = (from ExpenseLine line in Lines
                               orderby propertyInfo.GetValue(line, null) descending
                               select new
                               {
                                   id = i++,
                                   cell = new string[] { 
                            
                         getEditLink(line,liIntex),
                         getDeleteViewLink(line, liIntex),
                         Convert.ToDouble(line.ORD).ToString("0"),
                         getExpTypeDesc(line, ref EXPTYPE),
                         Convert.ToBoolean(line.HasReceipt) ? "True" : "False",
                         getEDocDocumentPath(line,ref eDM_Document_Path),
                         getEDocCMNTS(line,ref CMNTS),
                         line.Mileage.ToString(),
                         getMilRate(line,ref MILRATE),
                         getFavourite(line,ref FAVITM,favourites),
                         line.ExtraPerson.ToString(),
                         line.ACTINDX.ToString(),
                         getStrAccNo(line,ref ACTNUMST),
                         getGLAccountDesc(line,ref ACTDESC),
                         line.DSCRIPTN,
                         line.CURNCYID.Trim(),
                         line.eDM_Expense_ID.Trim(),
                         line.EXTDCOST.ToString(),
                         line.EXTDCOST.ToString(),
                         line.OREXTCST.ToString(),
                         line.OREXTCST.ToString(),
                         line.PACOSTCATID.Trim(),
                         getStrProjName(line,ref Lookup),
                         line.PAPROJNUMBER.Trim(),
                         line.USERDEF1.ToString(),
                         line.eDM_ExpenseType_ID,
                         line.TaxAmount.ToString(),
                         line.OriginatingTaxAmount.ToString(),
                         line.EXPDATE.Value.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                         getStrCCN(line,ref Lookup),
                         line.CUSTNMBR.Trim(),
                         getStrCSTN(line,ref Lookup),
                         line.eDM_Reimbursable.ToString(),
                         getStrReimbDesc(line,ref REIMB),
                         line.eDM_Billable.ToString(),
                         getBillDesc(line,ref BILLABLE),
                         line.AA_Analysis_Code,
                         line.AA_Dim_Code,
                         getDimDesc(line,ref AA_Dim_Code,ref Lookup,AAinstalled),
                         _unitOfWork.CompanyRepository.GetCompanyCurrencies(sCompany.Trim()).ToList().Where(currency => currency.CURNCYID.Trim() == line.CURNCYID.Trim()).FirstOrDefault().DECPLCUR.ToString(),
                         _unitOfWork.CompanyRepository.GetCompanyCurrencies(sCompany.Trim()).ToList().Where(currency => currency.ISOCURRC.Trim() == funcCurrency.Trim()).FirstOrDefault().DECPLCUR.ToString(),
                         line.XCHGRATE.ToString(),
                         line.USERDEF1.Trim(),
                         line.User_Defined_Int01.ToString(),
                         line.USRDAT01.Value.ToString(dtFormat),
                         line.User_Defined_Chk01.ToString(),
                         line.USERDEF2.Trim(),
                         line.User_Defined_Int02.ToString(),
                         line.USRDAT02.Value.ToString(dtFormat),
                         line.User_Defined_Chk02.ToString()
                                        }
                               }).Skip((page - 1) * rows)
                                                          .Take(rows)
                                                          .ToArray();
                }
            }

            //Format the data As Per The Jqgrid Contract
            var jsonObject = new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page,
                records = totalRecords,
                rows = results,
                userdata = GetFieldSettings(expense != null ? expense.DOCTYPE : 0, isForeignCurrency, AAinstalled.Trim() == "Installed" ? true : false)

            };

            // total is the page count rounded up, e.g. 45 records at 20 rows per page gives 3.
            // userdata carries the field settings chosen from the document type, the
            // foreign-currency flag and whether AA is installed.
            return Json(jsonObject, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Computes a line's extended cost as (unit price × quantity + tax) × exchange rate and
        /// formats it with the requested number of decimals. For example, 12.5 × 2 + 5 = 30, and 30
        /// × 1.1 = 33, giving "33.00" with dplaces 2.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateLineTotals()
        {
            //Params...
            var sUP = Convert.ToDecimal(Request.Params.Get("sUP"));
            // Convert.ToDecimal turns a missing parameter into 0, so an absent quantity or
            // exchange rate makes the whole result zero.
            var sQTY = Convert.ToDecimal(Request.Params.Get("sQTY"));
            var sTAX = Convert.ToDecimal(Request.Params.Get("sTAX"));
            var sXCHGR = Convert.ToDecimal(Request.Params.Get("sXCHGR"));
            var dplaces = Convert.ToDecimal(Request.Params.Get("dplaces"));
            // Builds a standard numeric format such as "N2", which rounds to that many decimals
            // and adds the current culture's group separators.
            var frc = "N" + dplaces.ToString().Trim();

            var result = ((sUP * sQTY + sTAX)* sXCHGR ).ToString(frc);
           
            var extcost = new
            {
                result
            };

            return Json(extcost, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the expense total computed by the line repository, converted with plain ToString
        /// and wrapped as "result".
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenseTotal()
        {
            var slctExpnumber = Request.Params.Get("slctExpnumber");
            var dplaces = Convert.ToDecimal(Request.Params.Get("dplaces"));

            var total = _expenseUnitOfWork.ExpenseLineRepository.getExpenseTotal(slctExpnumber);
            var result = total.ToString();
            var extcost = new
            {
                result
            };

            return Json(extcost, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reports the currency of the expense's first line, or "" when the expense has no lines;
        /// other lines' currencies are not consulted.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpenseCurrency()
        {
            var slctExpnumber = Request.Params.Get("slctExpnumber");
            //get all the Lines of the Expense Passed
            string strCurrency = "";
            var Lines = _expenseUnitOfWork.ExpenseLineRepository.GetExpenseLines(slctExpnumber);
            // The guard keeps FirstOrDefault from yielding null, so reading CURNCYID cannot hit a
            // null line.
            if (Lines.Count()>0)
                strCurrency = Lines.FirstOrDefault().CURNCYID;

            var customXCHGRATE = new
            {
                strCurrency
            };

            return Json(customXCHGRATE, JsonRequestBehavior.AllowGet);
        }
    }

}
