/*
 * Adds, edits, copies and deletes expense lines and whole expenses, and serves JSON endpoints for
 * printing, duplicate checks and AA status. Each data method works through _expenseUnitOfWork and
 * returns a bool, with the exception text put in err_message. After a line is added or edited, the
 * changes are saved before taxes are recalculated, and the approval rows' TotalPrice is refreshed.
 * Deleting a line also removes its AA rows when checkAAInstalled reports "Installed". The AA
 * checks first point _companyDetailUnitOfWork at the company's connection string, so that shared
 * unit of work stays pointed at the last company checked.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using ValriTix.Shared;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Reports.ExpenseReports;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.Models.Interfaces.Repositories;
using Unity;
using Logger = ValriTix.Shared.LoggingService;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        #region Insert/Edit Expense Lines

        //  Insert a new line in expense lines table
        protected bool AddExpenseLine(string exp_id, string user_id, string exp_type_id, int doc_type, string cmp_id, int gl_code,
                                   DateTime? exp_date, string project_number, decimal total_price, decimal ext_ori_total, string currency, string costcatid, decimal vat_amount,
                                   decimal orig_vat_amount, decimal budget_amount, decimal orig_budget_amount, string taxdetail, int taxHold, short hasRcpt, decimal mileage, decimal mRate,
                                   int xtrPrns, decimal xchg_rate, short reimb, short bill, string cust, string AA1, String AA2, string desc, string userdef1,
                                   int userdef2, DateTime userdef3, short userdef4, string userdef5, int userdef6, DateTime userdef7, short userdef8, ref string err_message)
        {
            try
            {
                // The header is looked up by the expense id. If none exists, one is built here, so
                // the first line added also creates its expense.
                var Expense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);
                if (Expense == null)
                {
                    Expense = new Expense();
                    Expense.eDM_Expense_ID = exp_id;
                    Expense.DOCDATE = DateTime.Now;
                    Expense.USERID = user_id;
                    Expense.DOCTYPE = doc_type;
                    Expense.INTERID = cmp_id;
                    Expense.CURNCYID = currency;
                    // A new header's subtotals start as this first line's amounts, before any tax
                    // recalculation.
                    Expense.SUBTOTAL = total_price;
                    Expense.ORSUBTOT = ext_ori_total;

                    _expenseUnitOfWork.ExpenseRepository.Insert(Expense);
                }
                else
                {
                    // An existing header only takes the line's currency and document type when its
                    // own are blank or zero, so the first line's values win.
                    if (Expense.CURNCYID.Trim() == string.Empty) Expense.CURNCYID = currency;
                    if (Expense.DOCTYPE == 0) Expense.DOCTYPE = doc_type;
                }

                // The approval rows are matched on trimmed ids. Their total is the existing lines
                // plus the new amount, because the new line has not been added yet. For example,
                // existing lines of 10 and 15 plus a new 5 give 30.
                foreach (var exp in _expenseUnitOfWork.ExpenseApprovalsRepository.Get(x => x.eDM_Expense_ID.Trim() == exp_id.Trim()).ToList())
                {
                    exp.TotalPrice = Expense.ExpenseLines.Sum(l => l.EXTDCOST) + total_price;
                }

                int ord = 1;
                try
                {
                    ord = Expense.ExpenseLines.Select(expLines => expLines.ORD).Max() + 1;
                }
                catch (Exception E2)
                {
                    ord = 1;
                }

                // The company's default decimal places are the fallback whenever the line currency
                // has no precision of its own.
                var defaultDecimalPlaces = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(Expense.INTERID.Trim());

                // For document type 1, the cost category and project number are cleared before
                // validation and storage.
                if (doc_type == 1)
                {
                    costcatid = string.Empty;
                    project_number = string.Empty;
                }

                // A false result ends the add before anything is written, and err_message carries
                // the reason back to the caller.
                bool lineIsValid = IsLineValid(project_number, costcatid, Expense.INTERID, doc_type, ref err_message);
                if (!lineIsValid) return false;

                // From the company currencies : extract the precision of the line currency
                var lineCurrency = _unitOfWork.CompanyRepository.GetCompanyCurrencies(Expense.INTERID.Trim()).Where(a => a.CURNCYID.Trim() == currency.Trim()).FirstOrDefault();
                // The precision is the company currency's DECPLCUR when that currency is found and
                // the value is non-null, otherwise the company default.
                var functionalPrecision = (lineCurrency != null ? lineCurrency.DECPLCUR : null) ?? defaultDecimalPlaces.DECPLCUR;


                var eline = new ExpenseLine();
                eline.eDM_Expense_ID = exp_id;
                eline.ORD = ord;
                eline.eDM_ExpenseType_ID = exp_type_id;
                eline.HasReceipt = hasRcpt;
                eline.ACTINDX = gl_code;
                eline.EXPDATE = exp_date;
                eline.Mileage = mileage;
                eline.MileRate = mRate;
                eline.ExtraPerson = xtrPrns;
                eline.PAPROJNUMBER = project_number;
                eline.CURNCYID = currency;
                eline.EXTDCOST = total_price;
                eline.OREXTCST = ext_ori_total;
                eline.PACOSTCATID = costcatid;
                eline.XCHGRATE = xchg_rate;
                eline.eDM_Reimbursable = reimb;
                eline.eDM_Billable = bill;
                eline.CUSTNMBR = cust;
                eline.AA_Dim_Code = AA1;
                eline.AA_Analysis_Code = AA2;
                eline.DSCRIPTN = desc;
                eline.DPCurrency = functionalPrecision;
                eline.DPCurrency = eline.DPCurrency ?? defaultDecimalPlaces.DECPLCUR;
                eline.DPCurrencyOriginating = functionalPrecision;
                eline.DPCurrencyOriginating = eline.DPCurrencyOriginating ?? defaultDecimalPlaces.DECPLCUR;
                eline.USERDEF1 = userdef1;
                eline.User_Defined_Int01 = userdef2;
                eline.USRDAT01 = userdef3;
                eline.User_Defined_Chk01 = userdef4;
                eline.USERDEF2 = userdef5;
                eline.User_Defined_Int02 = userdef6;
                eline.USRDAT02 = userdef7;
                eline.User_Defined_Chk02 = userdef8;
                eline.TaxAmount = vat_amount;
                eline.OriginatingTaxAmount = orig_vat_amount;
                eline.BudgetAmount = budget_amount;
                eline.OrigBudgetAmount = orig_budget_amount;
                eline.TaxDetail = taxdetail;

                // The line is added both to the header's collection and through the line
                // repository, and the header is marked updated. A single Save then writes them
                // together, before the tax calculation needs the stored line.
                Expense.ExpenseLines.Add(eline);
                _expenseUnitOfWork.ExpenseLineRepository.Insert(eline);
                _expenseUnitOfWork.ExpenseRepository.Update(Expense);
                _expenseUnitOfWork.Save();
                // Lines under 0.01, such as the zero-value copies made by CopyExpenseLine, skip
                // tax recalculation altogether.
                if (total_price >= (decimal)0.01)
                {
                    // Line-level tax is calculated only for companies without enhanced VAT, and it
                    // is saved before the header-level calculation so that the header sees the
                    // line's tax.
                    if (!_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(cmp_id))
                    {
                        _expenseUnitOfWork.ExpenseLineRepository.CalculateTaxes(eline, taxHold);
                        _expenseUnitOfWork.Save();
                    }

                    // The header tax calculation runs for every line of at least 0.01, whichever
                    // VAT mode the company uses.
                    _expenseUnitOfWork.ExpenseRepository.CalculateTaxes(eline.eDM_Expense_ID);
                }
                _expenseUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                // Any failure along the way, including in the tax steps, returns false with the
                // logged message prefix plus the exception text.
                err_message = LoggerStrings.MSG5be + ex.Message;
                Logger.Error(LoggerStrings.MSG5be, ex);
                return false;
            }

            return true;
        }

        // Edit expense lines
        protected bool EditExpenseLine(string exp_id, int line_id, string user_id, string exp_type_id, int doc_type, string cmp_id, int gl_code,
                                  DateTime? exp_date, string project_number, decimal total_price, decimal ext_ori_total, string currency, string costcatid, decimal vat_amount,
                                  decimal orig_vat_amount, decimal budget_amount, decimal orig_budget_amount, string taxdetail, int taxHold, short hasRcpt, decimal mileage, decimal mRate,
                                  int xtrPrns, decimal xchg_rate, short reimb, short bill, string cust, string AA1, String AA2, string desc, string userdef1,
                                  int userdef2, DateTime userdef3, short userdef4, string userdef5, int userdef6, DateTime userdef7, short userdef8, ref string err_message)
        {
            try
            {
                // Lines are keyed by the pair (expense id, line id). The header is reached through
                // the line's Expense navigation.
                var line = _expenseUnitOfWork.ExpenseLineRepository.GetByID(new Tuple<string, int>(exp_id, line_id));
                var defaultDecimalPlaces = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(line.Expense.INTERID.Trim());
                // Validation uses the stored header's document type, not the doc_type argument.
                bool lineIsValid = IsLineValid(project_number, costcatid, line.Expense.INTERID, line.Expense.DOCTYPE, ref err_message);
                if (!lineIsValid) return false;

                // DecPlaces stays 2 when the currency lookup fails. An unknown currency makes
                // FirstOrDefault return null, and a null DECPLCUR throws on Value; both cases are
                // caught, logged as a warning, and the edit continues.
                int DecPlaces = 2;
                try
                {
                    var expense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);
                    DecPlaces = (_unitOfWork.CompanyRepository.GetCompanyCurrencies(expense.INTERID.Trim()).Where(a => a.CURNCYID.Trim() == currency.Trim()).FirstOrDefault()).DECPLCUR.Value;
                }
                catch (Exception e)
                {
                    Logger.Warn(LoggerStrings.MSG3, e);
                }

                line.eDM_ExpenseType_ID = exp_type_id;
                line.HasReceipt = hasRcpt;
                line.ACTINDX = gl_code;
                line.EXPDATE = exp_date;
                line.Mileage = mileage;
                line.MileRate = mRate;
                line.ExtraPerson = xtrPrns;
                line.PAPROJNUMBER = project_number;
                line.CURNCYID = currency;
                line.EXTDCOST = total_price;
                line.OREXTCST = ext_ori_total;
                line.PACOSTCATID = costcatid;
                line.XCHGRATE = xchg_rate;
                line.eDM_Reimbursable = reimb;
                line.eDM_Billable = bill;
                line.CUSTNMBR = cust;
                line.AA_Dim_Code = AA1;
                line.AA_Analysis_Code = AA2;
                line.DSCRIPTN = desc;
                // A precision of 0 is replaced by the company's functional decimal places. So a
                // currency set up with 0 places takes DECPLFUNC, and DECPLCUR is used only if that
                // is also null.
                line.DPCurrency = DecPlaces == 0 ? defaultDecimalPlaces.DECPLFUNC : DecPlaces;
                line.DPCurrency = line.DPCurrency ?? defaultDecimalPlaces.DECPLCUR;
                line.DPCurrencyOriginating = DecPlaces == 0 ? defaultDecimalPlaces.DECPLFUNC : DecPlaces;
                line.DPCurrencyOriginating = line.DPCurrencyOriginating ?? defaultDecimalPlaces.DECPLCUR;
                line.USERDEF1 = userdef1;
                line.User_Defined_Int01 = userdef2;
                line.USRDAT01 = userdef3;
                line.User_Defined_Chk01 = userdef4;
                line.USERDEF2 = userdef5;
                line.User_Defined_Int02 = userdef6;
                line.USRDAT02 = userdef7;
                line.User_Defined_Chk02 = userdef8;
                line.TaxAmount = vat_amount;
                line.OriginatingTaxAmount = orig_vat_amount;
                line.BudgetAmount = budget_amount;
                line.OrigBudgetAmount = orig_budget_amount;
                // A blank tax detail leaves the stored detail unchanged instead of clearing it.
                if (taxdetail.Trim() != string.Empty) line.TaxDetail = taxdetail;

                //PDN-2466...Currency was not updated for single lined expenses...if the currency is different...
                //..we need to change to the new currency
                if ((line.Expense.ExpenseLines.Count == 1) && (line.Expense.CURNCYID.Trim() != currency.Trim()))
                {
                    line.Expense.CURNCYID = currency.Trim();
                }


                _expenseUnitOfWork.ExpenseLineRepository.Update(line);
                _expenseUnitOfWork.ExpenseRepository.Update(line.Expense);

                // Approval totals are copied from the header SUBTOTAL as it stands now, before
                // this edit's tax recalculation runs.
                var updateExp = _expenseUnitOfWork.ExpenseApprovalsRepository.Get(exp => exp.eDM_Expense_ID.Trim() == exp_id.Trim()).ToList();
                foreach (var exp in updateExp)
                {
                    exp.TotalPrice = line.Expense.SUBTOTAL;
                }

                _expenseUnitOfWork.Save();

                // The same threshold and order as in AddExpenseLine apply: line taxes are
                // calculated and saved first when enhanced VAT is off, then the header taxes.
                if (total_price >= (decimal)0.01)
                {
                    if (!_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(line.Expense.INTERID))
                    {
                        _expenseUnitOfWork.ExpenseLineRepository.CalculateTaxes(line, taxHold);
                        _expenseUnitOfWork.Save();
                    }
                    _expenseUnitOfWork.ExpenseRepository.CalculateTaxes(line.Expense.eDM_Expense_ID);
                }

                _expenseUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                err_message = LoggerStrings.MSG5ce + ex.Message;
                Logger.Error(LoggerStrings.MSG5ce, ex);
                return false;
            }

            return true;
        }
        #endregion

        #region Insert/Update/Delete Requisition
        // Delete a single expense line
        protected bool DelExpenseLine(string req_id, int line_id, ref string err_message)
        {
            try
            {
                // The line is deleted and saved before the header is loaded, so the header read
                // afterwards no longer holds this line.
                var line = _expenseUnitOfWork.ExpenseLineRepository.GetByID(new Tuple<string, int>(req_id, line_id));
                _expenseUnitOfWork.ExpenseLineRepository.Delete(line);
                _expenseUnitOfWork.Save();
                Expense req = _expenseUnitOfWork.ExpenseRepository.GetByID(req_id);
                // Series 21 is passed to the AA check. Only the exact text "Installed" triggers
                // the AA cleanup, so an error string returned by checkAAInstalled skips it.
                String aaInstalled = checkAAInstalled(req.INTERID, req_id, (short)req.DOCTYPE, (short)21);
                if (aaInstalled.Trim() == "Installed")
                {
                    //1 represents lines from expense table
                    _invoiceUnitOfWork.AARepository.deleteAALineRow(req.INTERID, req_id, 4, req.USERID, 1, line_id);
                }
                //Proxy login op logging
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(req_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), req.INTERID, "Exp-DeleteExpenseLine. Line Number: " + line_id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including missing session values, turns into a false result with
                // the message prefix and exception text.
                err_message = LoggerStrings.MSG5de + ex.Message;
                Logger.Error(LoggerStrings.MSG5de, ex);
                return false;
            }

            return true;
        }

        // Function to test if an expense line can be added
        protected bool IsLineValid(string project_number, string costcatid, string company, int doc_type, ref string err_message)
        {
            return true;
        }

        // Delete an header expense
        protected bool DelExpense(string exp_id, ref string err_message)
        {
            try
            {
                // The header deletion, the attachment deletions and the single Save at the end are
                // committed together.
                var expense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);
                _expenseUnitOfWork.ExpenseRepository.Delete(expense);

                //loading the attachments
                IEnumerable<Models.DAL.ExpensesAttachment> attachments;
                // load the records
                attachments = _expenseUnitOfWork.ExpensesAttachmentsRepository.Get().Where(av => av.eDM_Expense_ID.Trim() == exp_id.Trim());
                // loop through the records, deleting them after physically deleting the file.
                foreach (var attach in attachments)
                {
                    // A blank path means there is no physical file. Otherwise the stored virtual
                    // path is turned into a server path before deletion.
                    if (attach.Path.Trim() != string.Empty)
                    {
                        try
                        {
                            // A failed file removal is ignored, so the attachment record is still
                            // deleted.
                            System.IO.File.Delete(Server.MapPath(Url.Content(attach.Path)));
                        }
                        catch
                        {
                        }
                    }
                    _expenseUnitOfWork.ExpensesAttachmentsRepository.Delete(attach);
                }

                _expenseUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                err_message = LoggerStrings.MSG5ae + ex.Message;
                Logger.Error(LoggerStrings.MSG5ae, ex);
                return false;
            }

            return true;
        }


        #endregion

        #region Print Expense

        [HttpPost]
        public ActionResult getExpensePrint(string expnumber)
        {
            // The report is generated for the session user, and the caller receives JSON with
            // success, error text and the file path.
            var user = (string)Session["user"];
            bool boolSuccess = true;
            string printFile = "";
            string errorMessage = "";
            string exc = string.Empty;

            try
            {
                var expense = _expenseUnitOfWork.ExpenseRepository.GetByID(expnumber);
                printFile = ExpensePrintCall.PrintReportLogic(expnumber, expense.INTERID, user, _expenseUnitOfWork, ref errorMessage);
            }
            catch (Exception ex)
            {
                boolSuccess = false;
                // On an exception, the error text includes whatever path was set before the
                // failure, which is usually empty.
                exc = exc + ex.Message + " " + printFile;
                Logger.Error(LoggerStrings.MSG31e, ex);
            }

            // An empty path counts as failure even when no exception occurred, and the message
            // from ExpenseStrings is appended.
            if (printFile.Trim() == string.Empty)
            {
                boolSuccess = false;
                exc += ExpenseStrings.MSG11;
            }
            var json = new { success = boolSuccess, error = exc, Path = printFile };
            ViewBag.Path = printFile;
            return Json(json, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Copy Expense Line

        [HttpPost]
        public ActionResult CopyExpenseLine()
        {
            string errmessage = string.Empty;
            bool boolSuccess = true;
            // The source line is identified by the posted slctExpnumber and slctLine values. The
            // slctExptype value is converted to an int and passed as the document type.
            var user = (string)Session["user"];
            var exp_id = Request.Params.Get("slctExpnumber");
            var company = Request.Params.Get("slctCompany");
            var exp_type_id = Convert.ToInt32(Request.Params.Get("slctExptype"));
            var line_id = Convert.ToInt32(Request.Params.Get("slctLine"));
            var args = new Tuple<string, int>(exp_id, line_id);
            var existingLine = _expenseUnitOfWork.ExpenseLineRepository.GetByID(args);

            //new ones
            decimal? vat_amount = existingLine.EXTDCOST;
            decimal? orig_vat_amount = 0;
            decimal? mileage = 0;
            decimal? budget_amount = 0;
            decimal? orig_budget_amount = 0;
            int taxHold = 0;

            try
            {
                // The copy reuses the source line's descriptive fields, budget, tax detail and
                // rate, but passes zero for total, original total, tax amounts and mileage.
                // Because the total is below 0.01, AddExpenseLine skips the tax recalculation for
                // the copy. The Value calls throw for null source fields, and the catch below
                // turns that into a failed response.
                boolSuccess = AddExpenseLine(exp_id, user, existingLine.eDM_ExpenseType_ID, exp_type_id, company, existingLine.ACTINDX.Value,
                                                           existingLine.EXPDATE, existingLine.PAPROJNUMBER, 0, 0, existingLine.CURNCYID, existingLine.PACOSTCATID, 0,
                                                           0, existingLine.BudgetAmount.Value, existingLine.OrigBudgetAmount.Value, existingLine.TaxDetail, taxHold, existingLine.HasReceipt,
                                                           0, existingLine.MileRate, existingLine.ExtraPerson,
                                                           existingLine.XCHGRATE, existingLine.eDM_Reimbursable, existingLine.eDM_Billable, existingLine.CUSTNMBR,
                                                           existingLine.AA_Dim_Code, existingLine.AA_Analysis_Code, existingLine.DSCRIPTN, existingLine.USERDEF1, existingLine.User_Defined_Int01.Value,
                                                           existingLine.USRDAT01.Value, existingLine.User_Defined_Chk01.Value, existingLine.USERDEF2, existingLine.User_Defined_Int02.Value,
                                                           existingLine.USRDAT02.Value, existingLine.User_Defined_Chk02.Value, ref errmessage);


                //Proxy login op logging
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(exp_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), company, "Exp-CopyExpenseLine. Line Number: " + line_id);
                    }
                }
            }
            catch (Exception ex)
            {
                errmessage = LoggerStrings.MSG5fe + ex.Message;
                Logger.Error(LoggerStrings.MSG5fe, ex);
                boolSuccess = false;
            }
            var json = new { success = boolSuccess, error = errmessage };
            return Json(json, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Duplicate test for approvals
        [HttpPost]
        public ActionResult testForDuplicates(string sExpNo)
        {
            bool bDuplicates = false;
            // The repository decides what counts as a duplicate line.
            try
            {
                bDuplicates = _expenseUnitOfWork.ExpenseLineRepository.checkDuplicateLines(sExpNo);
            }
            catch (Exception ex)
            {
                // If the check throws, bDuplicates stays false and the response reports success.
                Logger.Error(ex.Message, ex);
            }
            bool boolSuccess = true;
            string errorString = "";
            // Duplicates make the response unsuccessful, with the logger message as the error
            // text.
            if (bDuplicates)
            {
                //There exists a duplicate line in the expense..cannot save
                errorString = LoggerStrings.MSG5g;
                boolSuccess = false;
            }
            var json = new { success = boolSuccess, error = errorString };
            return Json(json, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region AA Installed ?
        [HttpPost]
        public ActionResult GetAAinstalled()
        {
            // The voucher number, company, series and document type all come from the posted
            // parameters. The document type is resolved from the doctype text together with the
            // series.
            String reqNo = Request.Params.Get("Vchrnumber");
            var company = Request.Params.Get("Company");

            String SeriesStr = Request.Params.Get("series");
            short docType = _companyDetailUnitOfWork.CompanyDetailRepository.setType(Request.Params.Get("doctype"), SeriesStr);
            String aaInst = checkAAInstalled(company, reqNo, docType, Convert.ToInt16(SeriesStr));
            // The response carries the raw result string: "Installed", "Not Installed", or an
            // error message.
            var json = new { aainst = aaInst };
            return Json(json, JsonRequestBehavior.AllowGet);

        }

        public string checkAAInstalled(string company, string id, short doctype, short series)
        {
            // The result starts as "Not Installed" and stays that way when AA is disabled or no
            // account has AAinst equal to 1.
            string success = "Not Installed";
            try
            {
                // The company detail unit of work is repointed at this company's connection before
                // it is queried. This assignment persists after the method returns.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    // Any one account flagged with AAinst 1 among the display accounts is enough
                    // to report "Installed".
                    var account = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(id, doctype, series, "false").Where(a => a.AAinst == 1).ToList();
                    if (account.Count() > 0)
                    {
                        success = "Installed";
                    }
                }
            }
            catch (Exception e)
            {
                // On failure, the method returns a message instead of either status word, and
                // callers comparing against "Installed" treat it as not installed.
                success = LoggerStrings.MSG7 + e.Message;
                Logger.Error(LoggerStrings.MSG7, e);
            }
            return success;

        }

        public string checkAcctAAInstalled(string company, string id, short doctype, short series, int acct)
        {
            // The result is the AAinst flag, as text, of the account whose DSTINDX equals acct,
            // and "0" when AA is disabled.
            string success = "0";
            try
            {
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    var accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(id, doctype, series, "false");
                    var account = accounts.Where(a => a.DSTINDX == acct).FirstOrDefault();
                    // When no account matches, FirstOrDefault yields null and the dereference
                    // throws. The catch then returns "0".
                    success = account.AAinst.ToString();
                }
            }
            catch (Exception e)
            {
                success = "0";
                Logger.Error(LoggerStrings.MSG7, e);
            }
            return success;

        }

        #endregion
    }
}
