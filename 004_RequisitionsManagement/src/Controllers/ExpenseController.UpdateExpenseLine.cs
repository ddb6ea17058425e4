/*
 * Handles AJAX posts from the expense entry screen and answers each with JSON. UpdateExpenseLine
 * reads the posted line fields. For any operation other than delete, it parses the date and
 * derives tax amounts from the expense-type list and, when enhanced VAT is on for the company,
 * from the repository VAT lookup. It then works out entered and functional totals before
 * dispatching to AddExpenseLine, EditExpenseLine or DelExpenseLine. After an add, an edit or a
 * whole-expense delete made while the session's ProxLoginOp is 1 and the session user differs from
 * orginalUser, an entry goes to the proxy logging table. GetFieldSettings builds the column
 * visibility and label set that GetSettings returns, and the remaining actions look up currencies,
 * an exchange rate and an expense type's default account.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Data.SqlClient;
using System.Data;
using System.Web.Profile;
using System.Web.SessionState;

using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Resources.Views;
using ValriTix.Shared.Interfaces;

using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Security;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController
    : BaseController
    {
        /// <summary>
        /// The oper parameter selects add, edit or del; any other value falls through the switch
        /// and reports success with an empty message. Conversions made before the try block further
        /// down are not caught here, so a malformed number such as taxamt or slctExptype escapes
        /// the action instead of returning the JSON error shape.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateExpenseLine()
        {
            String Oper = Request.Params.Get("oper");
            String ExpNumber = Request.Params.Get("slctExpnumber");
            String sCompany = Request.Params.Get("slctCompany");
            // Convert.ToInt32 on a missing parameter yields 0, so nExpType is 0 when slctExptype
            // is absent.
            int nExpType = Convert.ToInt32(Request.Params.Get("slctExptype"));
            // The session user drives both the employee lookup below and the proxy logging
            // comparisons after the save.
            String sUserId = (String)this.Session["user"];
            String sExpTypeID = Request.Params.Get("slctExptypeID");
            String oCompany = Request.Params.Get("scompany");
            String sErrorCode = string.Empty;
            Boolean isOk = true;
            // Stays null for delete; add and edit replace it with the parsed required_date.
            DateTime? oDate = null;

            // Get post variables 
            String oAcct = Request.Params.Get("acctno");
            String oGLCode = Request.Params.Get("gl_code");
            String oProject = "";
            String oCostCat = "";
            // Convert.ToDecimal returns 0 for a missing total_price. TOT may later be zeroed for a
            // foreign currency while oCost keeps the entered amount.
            Decimal? TOT = Convert.ToDecimal(Request.Params.Get("total_price"));
            Decimal? oCost = TOT;
            String oCurr = Request.Params.Get("currency");

            // Null and empty both give 0; any other text must parse as a decimal in the current
            // culture or the conversion throws.
            Decimal? VATAmt = Request.Params.Get("taxamt") == null ? 0 : Request.Params.Get("taxamt") == "" ? 0 : Convert.ToDecimal(Request.Params.Get("taxamt"));
            // Starts equal to the entered tax and only diverges when the enhanced VAT branch
            // assigns values from the repository lookup.
            Decimal? VATAmtFunctional = VATAmt;
            Decimal? VATRateApplied = 0;
            Decimal? HoldAmt = 0;
            // Only the exact value "1" sets hold; anything else, including an absent value, gives
            // 0, and 2 is assigned later for non-vatable types.
            int nTaxHold = Request.Params.Get("taxHold") == null ? 0 : Request.Params.Get("taxHold") == "1" ? 1 : 0;
            String otaxdetail = string.Empty;
            String stVATBookCode = string.Empty;

            // Each flag compares against one case-sensitive literal: hasRcpt must be "Yes", and
            // reimb and billable must be "true", to produce 1.
            int nHasRcpt = Request.Params.Get("hasRcpt") == null ? 0 : Request.Params.Get("hasRcpt") == "Yes" ? 1 : 0;
            int nReimb = Request.Params.Get("reimb") == null ? 0 : Request.Params.Get("reimb") == "true" ? 1 : 0;
            int nBillable = Request.Params.Get("billable") == null ? 0 : Request.Params.Get("billable") == "true" ? 1 : 0;
            Decimal oMilRate = Request.Params.Get("mileage") == null ? 0 : Request.Params.Get("mileage") == "" ? 0 : Convert.ToDecimal(Request.Params.Get("mileage"));
            Decimal oMilAmt = Request.Params.Get("milRate") == null ? 0 : Request.Params.Get("milRate") == "" ? 0 : Convert.ToDecimal(Request.Params.Get("milRate"));
            // An empty or missing value counts as 0; otherwise the text must be an integer string.
            int nXtrPrsn = Request.Params.Get("xtrPrsn") == null ? 0 : Request.Params.Get("xtrPrsn") == "" ? 0 : Convert.ToInt32(Request.Params.Get("xtrPrsn"));
            Decimal oXRate = Request.Params.Get("xchg_rate") == null ? 0 : Request.Params.Get("xchg_rate") == "" ? 0 : Convert.ToDecimal(Request.Params.Get("xchg_rate"));

            // Loaded for every operation, including delete, because EmployeeID is trimmed here
            // unconditionally; the employee ID is used by the VAT lookup below.
            eDME0008 ExpEmp = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(sUserId);
            String EmployeeID = ExpEmp.EMPLOYID.Trim();

            // These defaults are kept for delete, and for any user-defined field not yet reached
            // when parsing in the try block below throws.
            string userdef1 = "";
            int userdef2 = 0;
            DateTime? userdef3 = null;
            int userdef4 = 0;
            string userdef5 = "";
            int userdef6 = 0;
            DateTime? userdef7 = null;
            int userdef8 = 0;

            //Check if an edit
            if (Oper != "del")
            {
                /////////////////////////////////////////////
                /////////////////////////////////////////////
                // Get post variables
                /////////////////////////////////////////////
                string sDate = Request.Params["required_date"];
                // Builds a provider carrying the current culture's short date pattern and
                // separator, so required_date is read the way the screen formats it; with a
                // day-first pattern the first number is taken as the day.
                var dtf = new DateTimeFormatInfo();
                var strShortDay = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                dtf.ShortDatePattern = strShortDay;
                dtf.DateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

                // A missing required_date makes Convert.ToDateTime return DateTime.MinValue rather
                // than throw, while unparseable text throws outside any try and ends the request.
                var dteDate = Convert.ToDateTime(sDate, dtf);
                oDate = dteDate;

                // The expense type is matched by trimmed ID from the company's full list;
                // eDM_Vatable 0 forces tax hold 2, which the VAT branch treats as no tax.
                var lstExpTypes = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(sCompany).ToList();

                var et = lstExpTypes.Where(ets => ets.eDM_ExpenseType_ID == sExpTypeID.Trim()).FirstOrDefault();
                if (et.eDM_Vatable == 0)
                    nTaxHold = 2; //none

                //Obtain VAT setup
                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(sCompany))
                {
                    // Decimal places used to round every VAT figure below; a missing dplaces
                    // converts to 0, so amounts round to whole units.
                    int precision = Convert.ToInt32(Request.Params.Get("dplaces"));
                    // When the line's currency is not the company's functional currency, TOT is
                    // set to 0 while oCost keeps the entered amount, and the VAT lookup receives
                    // both values.
                    if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(sCompany).Trim() != oCurr)
                    {
                        TOT = 0;
                    }

                    Decimal? expeVatAmt = 0.00m;
                    Decimal? expeVatAmtFunc = 0.00m;
                    // lineNum defaults to 1 when no id is posted, as happens for an add.
                    int lineNum = Request.Params.Get("id") == null ? 1 : Convert.ToInt32(Request.Params.Get("id"));

                    // GetVatValues fills the two VAT amounts, the applied rate, the hold amount,
                    // the tax detail and the VAT book code through its ref parameters.
                    _expenseUnitOfWork.ExpenseLineRepository.GetVatValues(ExpNumber, lineNum, sCompany, EmployeeID, sExpTypeID, oAcct, TOT, oCost,
                                                                            oCurr, (DateTime)oDate, ref expeVatAmt, ref expeVatAmtFunc,
                                                                            ref VATRateApplied, ref HoldAmt, ref otaxdetail, ref stVATBookCode);

                    // Tax hold decides whose VAT is kept. Hold 0 always takes the computed values.
                    // Hold 1 keeps a user-entered tax unless it is zero: taxamt 12.50 stays 12.50,
                    // while an empty taxamt takes the computed amount. Rounding uses Math.Round's
                    // default to-even rule, so 2.345 at precision 2 becomes 2.34.
                    if (nTaxHold == 0 || (nTaxHold == 1 && VATAmt == 0.00M))
                    {
                        VATAmt = Math.Round((decimal)expeVatAmt, precision);
                        VATAmtFunctional = Math.Round((decimal)expeVatAmtFunc, precision);
                    }
                    // This zeroing for hold 2 happens only under enhanced VAT; otherwise the
                    // posted taxamt passes through unchanged.
                    if (nTaxHold == 2)
                    {
                        VATAmt = 0.00m;
                        VATAmtFunctional = 0.00m;
                    }
                    // The rate and hold amount are rounded to the same precision as the tax
                    // amounts.
                    VATRateApplied = Math.Round((decimal)VATRateApplied, precision);
                    HoldAmt = Math.Round((decimal)HoldAmt, precision);
                }

                // Failures here are only logged as warnings, so fields assigned before the failing
                // one keep their parsed values and the rest keep their defaults.
                try
                {
                    userdef1 = Request.Params.Get("userdef1");
                    // Parsed as a double and then cast, so a fractional entry such as 3.7 is
                    // truncated to 3.
                    userdef2 = Request.Params.Get("userdef2") == null ? 0 : Request.Params.Get("userdef2") == "" ? 0 : (int)Convert.ToDouble(Request.Params.Get("userdef2"));
                    // Only an empty string falls back to today's date in the short pattern; a
                    // missing parameter is null, passes the check and converts to
                    // DateTime.MinValue.
                    var sUserDef3 = Request.Params["userdef3"] != "" ? Request.Params["userdef3"] : DateTime.Now.ToString(strShortDay);
                    var dte3 = Convert.ToDateTime(sUserDef3, dtf);
                    userdef3 = dte3;
                    // Only the literal "true" yields 1.
                    userdef4 = Request.Params.Get("userdef4") == null ? 0 : Request.Params.Get("userdef4") == "true" ? 1 : 0;
                    userdef5 = Request.Params.Get("userdef5");
                    userdef6 = Request.Params.Get("userdef6") == null ? 0 : Request.Params.Get("userdef6") == "" ? 0 : (int)Convert.ToDouble(Request.Params.Get("userdef6"));
                    var sUserDef7 = Request.Params["userdef7"] != "" ? Request.Params["userdef7"] : DateTime.Now.ToString(strShortDay);
                    var dte7 = Convert.ToDateTime(sUserDef7, dtf);
                    userdef7 = dte7;
                    userdef8 = Request.Params.Get("userdef8") == null ? 0 : Request.Params.Get("userdef8") == "true" ? 1 : 0;

                }
                catch (Exception e2)
                {
                    Logger.Warn("{0} {1}", e2.Message, e2.StackTrace);
                }
            }

            // Any exception from currency conversion or from the add, edit and delete helpers
            // becomes a failed JSON result whose message is prefixed with MSG5ex.
            try
            {
                Decimal oTot = 0;
                Decimal oCurTot = 0;
                string oFunc = string.Empty;
                string oCur = string.Empty;



                if (Oper != "del")
                {
                    oTot = 0;
                    // oCurTot starts as the entered total; in both branches below, oTot keeps that
                    // entered amount. For example, 100 entered in the functional currency gives
                    // 100 for both.
                    oCurTot = Convert.ToDecimal(Request.Params["total_price"]);
                    oFunc = _unitOfWork.CompanyRepository.GetFunctionalCurrency(sCompany);
                    oCur = Request.Params["currency"];

                    // Both sides are trimmed so padding on the currency IDs does not matter; a
                    // missing currency parameter makes Trim throw, which the catch reports.
                    if (oFunc.Trim() == oCur.Trim())
                    {
                        oTot = oCurTot;
                    }
                    else
                    {
                        oTot = oCurTot;
                        // For a foreign currency, oCurTot is replaced by its functional
                        // equivalent, converted at DateTime.Now.
                        oCurTot = _unitOfWork.CompanyRepository.ConvertToFunctional(sCompany, oCur, DateTime.Now, oCurTot);
                    }

                    // A negative total, such as a credit of -20.00, clears both VAT amounts before
                    // saving, whatever the hold setting.
                    if (oTot < 0.00M)
                    {
                        VATAmt = 0.00m;
                        VATAmtFunctional = 0.00m;
                    }
                }

                switch (Oper)
                {

                    case "add":
                        // The argument order places oCurTot, the functional-side value, before the
                        // entered oTot. Project number and cost category come from the posted
                        // fields, while oProject and oCostCat pass empty strings.
                        isOk = AddExpenseLine(ExpNumber, sUserId, sExpTypeID, nExpType, sCompany, Convert.ToInt32(oGLCode),
                          oDate, Request.Params["project_number"], oCurTot, oTot, oCur,
                          Request.Params["costcatid"], Convert.ToDecimal(VATAmt), Convert.ToDecimal(VATAmtFunctional), Convert.ToDecimal(VATRateApplied), Convert.ToDecimal(HoldAmt),
                          stVATBookCode, nTaxHold, Convert.ToInt16(nHasRcpt), oMilRate, oMilAmt, nXtrPrsn, oXRate,
                          Convert.ToInt16(nReimb), Convert.ToInt16(nBillable), Request.Params["cust"], oProject, oCostCat,
                          Request.Params["descr"], userdef1, userdef2, Convert.ToDateTime(userdef3), Convert.ToInt16(userdef4),
                          userdef5, userdef6, Convert.ToDateTime(userdef7), Convert.ToInt16(userdef8), ref sErrorCode);

                        // Proxy logging runs whatever AddExpenseLine returned. A missing
                        // ProxLoginOp converts to 0 and skips it, and the log text records the
                        // expense type ID.
                        if (Convert.ToInt16(this.Session["ProxLoginOp"]) == 1)
                        {
                            if (this.Session["user"].ToString().Trim() != this.Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(ExpNumber, this.Session["orginalUser"].ToString(),
                                                                                    this.Session["user"].ToString().Trim(), sCompany,
                                                                                    "Exp-ExpLineAdded. Type: " + sExpTypeID);
                            }
                        }

                        break;
                    case "edit":
                        // Takes the same arguments as the add case plus the posted id as the line
                        // number, which must be an integer string.
                        isOk = EditExpenseLine(ExpNumber, Convert.ToInt32(Request.Params.Get("id")), sUserId, sExpTypeID, nExpType, sCompany, Convert.ToInt32(oGLCode),
                             oDate, Request.Params["project_number"], oCurTot, oTot, oCur,
                            Request.Params["costcatid"], Convert.ToDecimal(VATAmt), Convert.ToDecimal(VATAmtFunctional), Convert.ToDecimal(VATRateApplied), Convert.ToDecimal(HoldAmt),
                            stVATBookCode, nTaxHold, Convert.ToInt16(nHasRcpt), oMilRate, oMilAmt, nXtrPrsn, oXRate,
                            Convert.ToInt16(nReimb), Convert.ToInt16(nBillable), Request.Params["cust"], oProject, oCostCat,
                            Request.Params["descr"], userdef1, userdef2, Convert.ToDateTime(userdef3), Convert.ToInt16(userdef4),
                            userdef5, userdef6, Convert.ToDateTime(userdef7), Convert.ToInt16(userdef8), ref sErrorCode);

                        // The log text here carries the edited line number instead of the expense
                        // type.
                        if (Convert.ToInt16(this.Session["ProxLoginOp"]) == 1)
                        {
                            if (this.Session["user"].ToString().Trim() != this.Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(ExpNumber, this.Session["orginalUser"].ToString(),
                                                                                    this.Session["user"].ToString().Trim(), sCompany,
                                                                                    "Exp-ExpLineEdited. Line: " + Convert.ToInt32(Request.Params.Get("id")));
                            }
                        }

                        break;
                    case "del":
                        // Delete needs only the expense number and line id; none of the VAT or
                        // total work above ran for it, and no proxy entry is written for a
                        // single-line delete.
                        isOk = DelExpenseLine(ExpNumber, Convert.ToInt32(Request.Params.Get("id")), ref sErrorCode);
                        break;
                    default:
                        break;

                }
            }
            catch (Exception e)
            {
                sErrorCode = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5ex + e.Message;
                isOk = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5ex, e);
            }

            // The client reads IsSuccess and ErrorMessage; an unknown oper returns true with an
            // empty message.
            var st = new { IsSuccess = isOk, ErrorMessage = sErrorCode };

            return Json(st, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Removes a whole expense by number and reports the outcome in the same
        /// IsSuccess/ErrorMessage shape as the line updates.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteExpense()
        {
            Expense oExp;

            String ExpNumber = Request.Params.Get("slctExpnumber");
            String sErrorCode = string.Empty;
            Boolean isOk = true;

            try
            {
                // Read before DelExpense so that the expense's company INTERID is in hand for the
                // proxy log entry written after the delete call.
                oExp = _expenseUnitOfWork.ExpenseRepository.GetByID(ExpNumber);

                isOk = DelExpense(ExpNumber, ref sErrorCode);

                if (Convert.ToInt16(this.Session["ProxLoginOp"]) == 1)
                {
                    if (this.Session["user"].ToString().Trim() != this.Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(ExpNumber, this.Session["orginalUser"].ToString(),
                                                                            this.Session["user"].ToString().Trim(), oExp.INTERID,
                                                                            "Exp-DeleteExpense");
                    }
                }

            }
            catch (Exception e)
            {
                // Failures, including a lookup or logging exception around the delete call, are
                // reported with the MSG5de prefix.
                sErrorCode = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5de + e.Message;
                isOk = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5de, e);
            }

            var st = new { IsSuccess = isOk, ErrorMessage = sErrorCode };

            return Json(st, JsonRequestBehavior.AllowGet);


        }

        /// <summary>
        /// Both branches return the same visibility flags and differ only in labels. The first uses
        /// the expenses setup labels, passed through GetSafeJSString, or fixed English defaults
        /// when no setup exists; the second uses localized resource strings. Cost category, project
        /// name and number, and asset columns show only for document_type 2. The AA code needs both
        /// the setup flag and aaInst, and showOrig drives both functional columns.
        /// </summary>
        protected object GetFieldSettings(int document_type, bool showOrig, bool aaInst)
        {
            ExpensesSetup oESetup = _expenseUnitOfWork.ExpenseSetupRepository.Get();
            string sLang = System.Globalization.CultureInfo.CurrentCulture.Name;

            Boolean bKeepOrgNames = false;
            try
            {
                // A missing or non-boolean KeepColNames setting throws here, is logged as a
                // warning and leaves the flag false.
                bKeepOrgNames = Convert.ToBoolean(_configurationManager.AppSettings.Get("KeepColNames").Trim());
            }
            catch
            {
                Logger.Warn(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG2 + " KeepColNames");
            }

            // Setup or default labels are used when the session's showLang is "false", the culture
            // is en-GB or KeepColNames is true; any other case takes the resource labels.
            if ((this.Session["showLang"].ToString().Trim() == "false") || (sLang.Trim() == "en-GB") || bKeepOrgNames)
            {
                return new
                {
                    BudgetCheckActive = oESetup != null ? oESetup.BudgetCheckActive : false,
                    BudgetOverrideActive = oESetup != null ? oESetup.BudgetOverrideActive : false,

                    DisplayAsset = document_type == 2,
                    DisplayCostCategory = oESetup != null ? (oESetup.DisplayCostCategory && document_type == 2) : document_type == 2,
                    DisplayCurrency = oESetup != null ? oESetup.DisplayCurrency : false,
                    DisplayGLCode = oESetup != null ? oESetup.DisplayGLCode : true,
                    DisplayGLDesc = oESetup != null ? oESetup.DisplayGLDesc : false,
                    DisplayProjectName = oESetup != null ? (oESetup.DisplayProjectName && document_type == 2) : document_type == 2,
                    DisplayProjectNumber = oESetup != null ? (oESetup.DisplayProjectNumber && document_type == 2) : document_type == 2,
                    DisplayExpenseDate = oESetup != null ? oESetup.DisplayExpenseDate : true,
                    DisplayExpenseTotal = oESetup != null ? oESetup.DisplayExpenseTotal : true,
                    DisplayBudgetAmount = oESetup != null ? oESetup.DisplayBudgetAmount : false,
                    DisplayTaxAmount = oESetup != null ? oESetup.DisplayTaxAmount : false,
                    DisplayAACode = oESetup != null ? (oESetup.DisplayAACode ? aaInst : false) : false,
                    DisplayBillable = oESetup != null ? oESetup.DisplayBillable : false,
                    DisplayCustomer = oESetup != null ? oESetup.DisplayCustomer : false,
                    DisplayDescription = oESetup != null ? oESetup.DisplayDescription : true,
                    DisplayExchangeRate = oESetup != null ? oESetup.DisplayExchangeRate : false,
                    DisplayExpenseType = oESetup != null ? oESetup.DisplayExpenseType : true,
                    DisplayHasRcpt = oESetup != null ? oESetup.DisplayHasRcpt : false,
                    DisplayMileage = oESetup != null ? oESetup.DisplayMileage : false,
                    DisplayReimburse = oESetup != null ? oESetup.DisplayReimburse : false,
                    DisplayFunctionalTaxAmount = showOrig,
                    DisplayFunctionalTotal = showOrig,

                    LabelCostCategory = oESetup != null ? oESetup.LabelCostCategory.GetSafeJSString() : "Cost Cat.",
                    LabelCurrency = oESetup != null ? oESetup.LabelCurrency.GetSafeJSString() : "Curr.",
                    LabelGLCode = oESetup != null ? oESetup.LabelGLCode.GetSafeJSString() : "Account",
                    LabelGLDesc = oESetup != null ? oESetup.LabelGLDesc.GetSafeJSString() : "Acct Desc.",
                    LabelProjectName = oESetup != null ? oESetup.LabelProjectName.GetSafeJSString() : "Prj. Name",
                    LabelProjectNumber = oESetup != null ? oESetup.LabelProjectNumber.GetSafeJSString() : "Prj. No.",
                    LabelExpenseDate = oESetup != null ? oESetup.LabelExpenseDate.GetSafeJSString() : "Exp. Date",
                    LabelExpenseTotal = oESetup != null ? oESetup.LabelExpenseTotal.GetSafeJSString() : "Exp. Total",
                    LabelBudgetAmount = oESetup != null ? oESetup.LabelBudgetAmount.GetSafeJSString() : "Bdgt. Amt.",
                    LabelTaxAmount = oESetup != null ? oESetup.LabelTaxAmount.GetSafeJSString() : "Tax Amt.",
                    LabelAACode = oESetup != null ? oESetup.LabelAACode.GetSafeJSString() : "AA Code",
                    LabelBillable = oESetup != null ? oESetup.LabelBillable.GetSafeJSString() : "Billable",
                    LabelCustomer = oESetup != null ? oESetup.LabelCustomer.GetSafeJSString() : "Customer",
                    LabelDescription = oESetup != null ? oESetup.LabelDescription.GetSafeJSString() : "Desc.",
                    LabelExchangeRate = oESetup != null ? oESetup.LabelExchangeRate.GetSafeJSString() : "Xchg. Rate",
                    LabelExpenseType = oESetup != null ? oESetup.LabelExpenseType.GetSafeJSString() : "Exp. Typ.",
                    LabelHasRcpt = oESetup != null ? oESetup.LabelHasRcpt.GetSafeJSString() : "Rcpt",
                    LabelMileage = oESetup != null ? oESetup.LabelMileage.GetSafeJSString() : "Mileage",
                    LabelReimburse = oESetup != null ? oESetup.LabelReimburse.GetSafeJSString() : "Reimburse",

                    LabelExchangeTotal = "Func. Total",
                    LabelFunctionalTaxAmount = "Func. Tax Tot."
                };
            }
            else
            {
                // The flags here mirror the first branch, so a change to visibility must be made
                // in both.
                return new
                {
                    BudgetCheckActive = oESetup != null ? oESetup.BudgetCheckActive : false,
                    BudgetOverrideActive = oESetup != null ? oESetup.BudgetOverrideActive : false,

                    DisplayAsset = document_type == 2,
                    DisplayCostCategory = oESetup != null ? (oESetup.DisplayCostCategory && document_type == 2) : document_type == 2,
                    DisplayCurrency = oESetup != null ? oESetup.DisplayCurrency : false,
                    DisplayGLCode = oESetup != null ? oESetup.DisplayGLCode : true,
                    DisplayGLDesc = oESetup != null ? oESetup.DisplayGLDesc : false,
                    DisplayProjectName = oESetup != null ? (oESetup.DisplayProjectName && document_type == 2) : document_type == 2,
                    DisplayProjectNumber = oESetup != null ? (oESetup.DisplayProjectNumber && document_type == 2) : document_type == 2,
                    DisplayExpenseDate = oESetup != null ? oESetup.DisplayExpenseDate : true,
                    DisplayExpenseTotal = oESetup != null ? oESetup.DisplayExpenseTotal : true,
                    DisplayBudgetAmount = oESetup != null ? oESetup.DisplayBudgetAmount : false,
                    DisplayTaxAmount = oESetup != null ? oESetup.DisplayTaxAmount : false,
                    DisplayAACode = oESetup != null ? (oESetup.DisplayAACode ? aaInst : false) : false,
                    DisplayBillable = oESetup != null ? oESetup.DisplayBillable : false,
                    DisplayCustomer = oESetup != null ? oESetup.DisplayCustomer : false,
                    DisplayDescription = oESetup != null ? oESetup.DisplayDescription : true,
                    DisplayExchangeRate = oESetup != null ? oESetup.DisplayExchangeRate : false,
                    DisplayExpenseType = oESetup != null ? oESetup.DisplayExpenseType : true,
                    DisplayHasRcpt = oESetup != null ? oESetup.DisplayHasRcpt : false,
                    DisplayMileage = oESetup != null ? oESetup.DisplayMileage : false,
                    DisplayReimburse = oESetup != null ? oESetup.DisplayReimburse : false,
                    DisplayFunctionalTaxAmount = showOrig,
                    DisplayFunctionalTotal = showOrig,

                    LabelCostCategory = RequisitionAdminStrings.CostCategory,
                    LabelCurrency = RequisitionAdminStrings.Currency,
                    LabelGLCode = RequisitionAdminStrings.GLCode,
                    LabelGLDesc = RequisitionAdminStrings.GLDescription,
                    LabelProjectName = RequisitionAdminStrings.ProjectName,
                    LabelProjectNumber = RequisitionAdminStrings.ProjectNumber,
                    LabelExpenseDate = RequisitionAdminStrings.ExpenseDate,
                    LabelExpenseTotal = RequisitionAdminStrings.ExpenseTotal,
                    LabelBudgetAmount = RequisitionAdminStrings.BudgetAmount,
                    LabelTaxAmount = RequisitionAdminStrings.TaxAmount,
                    LabelAACode = RequisitionAdminStrings.AACode,
                    LabelBillable = RequisitionAdminStrings.Billable,
                    LabelCustomer = RequisitionAdminStrings.Customer,
                    LabelDescription = RequisitionAdminStrings.Description,
                    LabelExchangeRate = RequisitionAdminStrings.ExchangeRate,
                    LabelExpenseType = RequisitionAdminStrings.ExpenseType,
                    LabelHasRcpt = RequisitionAdminStrings.HasRcpt,
                    LabelMileage = RequisitionAdminStrings.Mileage,
                    LabelReimburse = RequisitionAdminStrings.Reimburse,

                    LabelExchangeTotal = "Func. Total",
                    LabelFunctionalTaxAmount = "Func. Tax Tot."
                };
            }
        }

        /// <summary>
        /// Scans the favourites in order and returns true at the first one matching the line's
        /// document type, company, user, expense type, receipt flag, mileage, currency, exchange
        /// rate, billable flag, customer, description and extended cost; an empty list returns
        /// false.
        /// </summary>
        protected Boolean InFavourites(IEnumerable<ExpenseFavouriteItem> lstFavourites, ExpenseLine oExpLine)
        {
            Boolean bOk = false;

            foreach (var favLine in lstFavourites)
            {
                // Padded text fields are compared after Trim so trailing spaces do not block a
                // match. Numeric fields use decimal equality, so a cost of 10.00 matches 10.0, but
                // any difference in the exchange rate does not match.
                bOk = favLine.DOCTYPE == oExpLine.Expense.DOCTYPE && favLine.INTERID.Trim() == oExpLine.Expense.INTERID.Trim() &&
                   favLine.USERID.Trim() == oExpLine.Expense.USERID.Trim() && favLine.eDM_ExpenseType_ID == oExpLine.eDM_ExpenseType_ID &&
                   favLine.HasReceipt == oExpLine.HasReceipt && favLine.Mileage == oExpLine.Mileage &&
                   favLine.CURNCYID.Trim() == oExpLine.CURNCYID.Trim() && favLine.XCHGRATE == oExpLine.XCHGRATE &&
                   favLine.eDM_Billable == oExpLine.eDM_Billable && favLine.CUSTNMBR.Trim() == oExpLine.CUSTNMBR.Trim() && favLine.DSCRIPTN.Trim() == oExpLine.DSCRIPTN.Trim() &&
                   favLine.EXTDCOST == oExpLine.EXTDCOST;

                // Stopping here keeps bOk true; without the break, a later non-matching favourite
                // would overwrite it with false.
                if (bOk)
                {
                    break;
                }

            }

            return bOk;
        }

        /// <summary>
        /// Passes exp_type as the document type with showOrig and aaInst false, so the functional
        /// totals and the AA code column are always hidden in this response.
        /// </summary>
        [HttpPost]
        public ActionResult GetSettings(Int32 exp_type)
        {
            var st = new
            {
                settings = GetFieldSettings(exp_type, false, false)
            };

            return Json(st, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetCurrencies()
        {
            string sCompany = Request.Params.Get("slctCompany");
            // The repository call sits outside the try, so only a failure while projecting the
            // list becomes ErrorMessage, and in that case Currencies is null.
            var lCurs = _unitOfWork.CompanyRepository.GetCompanyCurrencies(sCompany).ToList();
            Array currencys = null;
            string sMessage = "";
            try
            {
                // The decimal places are sent to the client as a string.
                currencys = lCurs.Select(mylist => new
                {
                    CURNCYID = mylist.CURNCYID,
                    CRNCYDSC = mylist.CRNCYDSC,
                    DECPLCUR = mylist.DECPLCUR.ToString()
                }).ToArray();
            }
            catch (Exception except)
            {
                sMessage = except.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG3, except);
            }

            var jsonResult = Json(new { ErrorMessage = sMessage, Currencies = currencys }, JsonRequestBehavior.AllowGet);

            return jsonResult;
        }

        /// <summary>
        /// Turns the posted date into a year-month-day digit string, asks the repository for the
        /// company's rate for the chosen currency on that date, and returns the rate under cardsel.
        /// </summary>
        [HttpPost]
        public ActionResult GetCurrencyXchangeRate()
        {
            string sCompany = Request.Params.Get("slctCompany");
            string sExpDate = Request.Params.Get("slctDate");
            DateTime dtDate = DateTime.Now;
            string sExchDate = "";
            try
            {
                // Parses with the current culture; a missing slctDate gives DateTime.MinValue
                // without throwing. Month and day are padded to two digits, so month 3 and day 5
                // produce "0305" after the four-digit year.
                dtDate = Convert.ToDateTime(sExpDate);
                sExchDate = dtDate.Year.ToString() + dtDate.Month.ToString().PadLeft(2, '0') + dtDate.Day.ToString().PadLeft(2, '0');

            }
            catch (FormatException fe)
            {
                // This fallback runs when the culture cannot parse the text. It assumes
                // day/month/year around two slashes and joins year, month and day as typed,
                // without padding; with fewer than two slashes sExchDate stays empty.
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG40, fe);
                var iSPos = sExpDate.IndexOf("/");
                var iEPos = sExpDate.IndexOf("/", (iSPos + 1));
                if (iSPos > 0 && iEPos > iSPos)
                {
                    var sDay = sExpDate.Substring(0, iSPos);
                    var sMonth = sExpDate.Substring((iSPos + 1), (iEPos - iSPos - 1));
                    var sYear = sExpDate.Substring((iEPos + 1), (sExpDate.Length - iEPos - 1));
                    sExchDate = (sYear + sMonth + sDay);
                }
            }
            catch (Exception e)
            {

                // Applies the same slash split for any other exception, and logs the error after
                // the string is rebuilt.
                var iSPos = sExpDate.IndexOf("/");
                var iEPos = sExpDate.IndexOf("/", (iSPos + 1));
                var sDay = sExpDate.Substring(0, iSPos);
                var sMonth = sExpDate.Substring((iSPos + 1), (iEPos - iSPos - 1));
                var sYear = sExpDate.Substring((iEPos + 1), (sExpDate.Length - iEPos - 1));
                sExchDate = (sYear + sMonth + sDay);
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG40a, e);

            }

            string sCurrency = Request.Params.Get("slctCurrency");
            // The rate stays 1.00 when the lookup throws, and the error message is returned beside
            // it.
            decimal dEchgRate = 1.00m;

            string sErrorCode = "";

            try
            {
                dEchgRate = _expenseUnitOfWork.ExpenseRepository.getXchangeRatebyCurrency(sCompany, sCurrency, sExchDate);
            }
            catch (Exception e)
            {
                sErrorCode = e.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG3, e);
            }

            var jsonResult = Json(new { ErrorMessage = sErrorCode, cardsel = dEchgRate }, JsonRequestBehavior.AllowGet);

            return jsonResult;
        }

        [HttpPost]
        public ActionResult GetDefaultAcct()
        {
            string sCompany = Request.Params.Get("slctCompany");
            string sUser = (string)this.Session["user"];
            String sExpTypeID = Request.Params.Get("slctExpType");

            string sErrorCode = "";

            string sAcctString = "";

            int nAcctIndex = 0;

            eDM_sp_GetExpTypeUserDefaultsResult lstExpTypeUser = null;

            try
            {
                // Three lookups run in order, and if a later one throws, values already fetched
                // are still returned. For example, a failure while resolving the account index
                // leaves the account string set and the index at 0.
                lstExpTypeUser = _expenseUnitOfWork.ExpenseTypesRepository.GetExpTypeUser(sCompany, sUser, sExpTypeID).FirstOrDefault();
                sAcctString = _expenseUnitOfWork.ExpenseTypesRepository.getDefaultAcctforExpType(sCompany, sUser, sExpTypeID);
                // An index of 0 sets the MSG37 message, but the account string is still returned.
                nAcctIndex = _unitOfWork.GLAccountRepository.GetAccountDetailsfromStr(sCompany, sAcctString.Trim(), sUser, 1).ACTINDX;

                if (nAcctIndex == 0) { sErrorCode = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37; }


            }
            catch (Exception e)
            {
                sErrorCode = e.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG32, e);
            }

            // bDefaultMand is true only when a user-default row exists and its eDM_Mandetory is 1.
            var jsonResult = Json(new { ErrorMessage = sErrorCode, defAcct = sAcctString, defAcctIndex = nAcctIndex, bDefaultMand = lstExpTypeUser != null ? (lstExpTypeUser.eDM_Mandetory == 1 ? true : false) : false }, JsonRequestBehavior.AllowGet);

            return jsonResult;
        }
    }
}
