/*
 * Supplies the requisition screen with its column settings and labels, checks requisition lines
 * before approval, and answers AJAX posts for tax figures, line copying, account-attach checks and
 * report printing. Most actions read their inputs from Request.Params and Session, work through
 * the _unitOfWork, _invoiceUnitOfWork and _companyDetailUnitOfWork repositories, and return JSON
 * objects that the page script reads by property name. Tax figures come from the GetVatValues
 * lookup only when CheckForEnhancedVAT reports true for the company; otherwise they stay zero.
 * CheckPreconditions walks a requisition's lines through CheckLinePreconditions, and the two
 * account-attach checks must set the company connection string before they query.
 * CopyRequisitionLine and PrintRequisition also write a proxy log entry when the session user
 * differs from the original user.
 */
using mproveAnalytics;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Reports;
using RequisitionsManagement.Resources;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.Utils;
using System;
using System.Configuration;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Net.Mail;
using log4net;
using RequisitionsManagement.Models.DAL;
using Unity;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Controllers
{
   public partial class RequisitionController : BaseController
    {
        /// <summary>
        /// Being static, this value is shared by every controller instance and every request in the
        /// application domain, not held per user.
        /// </summary>
        private static int IntSetSpecifcPageNo = 0;

        #region "Supporting Functions"

        /// <summary>
        /// Builds an anonymous object of grid column flags and header labels for one requisition
        /// type and company. The flags are the same in both branches, except that the first branch
        /// shows the budget amount only when enhanced VAT is found. The branch decides where labels
        /// come from: the setup row's own labels, escaped for JavaScript, or the localized resource
        /// strings. showOrig is copied into both ShowOrig and ShowHideOrig.
        /// </summary>
        protected object GetFieldSettings(int document_type, string comp, bool showOrig)
        {
            // The setup row may be null. Every property below then falls back to a fixed default,
            // so a missing row still yields a complete column definition.
            RequisitionsSetup reqSetup = _unitOfWork.RequisitionSetupRepository.Get();

            // Check for Language Preferences
            string culture_name = CultureInfo.CurrentCulture.Name;

            bool use_default_labels = false;
            Boolean enhancedVat = false;

            // Both values are read inside one try. If the KeepColNames setting is missing or not a
            // boolean, the exception skips the enhanced VAT check too, and both values stay false.
            try
            {
                use_default_labels = Convert.ToBoolean(ConfigurationManager.AppSettings.Get("KeepColNames").Trim());

                // An empty company code skips the lookup. enhancedVat then stays false, which
                // hides the budget amount column in the first branch.
                if (comp != string.Empty)
                    enhancedVat = _unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(comp.Trim());
            }
            catch (Exception ex)
            { Logger.Error(LoggerStrings.MSG20, ex); }

            bool optionToDisplay = false;
            // A missing ExtraOptions setting makes Trim throw on null. The error is logged and
            // optionToDisplay stays false. The match is case-sensitive, so a value such as
            // "Capex,Other" turns the option on and "capex" does not.
            try
            {
                string extra_options = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();
                if (extra_options.Contains("Capex"))
                    optionToDisplay = true;
            }
            catch (Exception ex)
            { Logger.Error(LoggerStrings.MSG2 + " Capex", ex); }


            // Return necessary fields w/ translations if needed
            // Order Lines
            if (Session["showLang"].ToString().Trim() == "false" || culture_name.Trim() == "en-GB" || use_default_labels)
            {
                // This branch runs when the session asks for no translation, when the culture is
                // en-GB, or when KeepColNames is true. The labels come from the setup row, passed
                // through GetSafeJSString. When the extra option is on, the cost category label is
                // replaced by fixed text. Project-based columns show only for ProjectBased
                // documents. With no setup row, they show exactly when the document is
                // ProjectBased.
                return new
                {
                    BudgetCheckActive = (reqSetup != null) ? reqSetup.BudgetCheckActive : false,
                    BudgetOverrideActive = (reqSetup != null) ? reqSetup.BudgetOverrideActive : false,
                    DisplayCapex = document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayExtraOption = optionToDisplay,
                    DisplayCostCategory = (reqSetup != null) ? (reqSetup.DisplayCostCategory && document_type == (int)RequisitionTypes.ProjectBased) : document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayCurrency = (reqSetup != null) ? reqSetup.DisplayCurrency : false,
                    DisplayDescription = (reqSetup != null) ? reqSetup.DisplayDescription : true,
                    DisplayGLCode = (reqSetup != null) ? reqSetup.DisplayGLCode : true,
                    DisplayGLDesc = (reqSetup != null) ? reqSetup.DisplayGLDesc : false,
                    DisplayItemNumber = (reqSetup != null) ? reqSetup.DisplayItemNumber : false,
                    DisplayProjectName = (reqSetup != null) ? (reqSetup.DisplayProjectName && document_type == (int)RequisitionTypes.ProjectBased) : document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayProjectNumber = (reqSetup != null) ? (reqSetup.DisplayProjectNumber && document_type == (int)RequisitionTypes.ProjectBased) : document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayQuantity = (reqSetup != null) ? reqSetup.DisplayQuantity : true,
                    DisplayRequiredBy = (reqSetup != null) ? reqSetup.DisplayRequiredBy : true,
                    DisplaySiteID = (reqSetup != null) ? reqSetup.DisplaySiteID : false,
                    DisplayTotalPrice = (reqSetup != null) ? reqSetup.DisplayTotalPrice : true,
                    DisplayUnitOfMeasure = (reqSetup != null) ? reqSetup.DisplayUnitOfMeasure : true,
                    DisplayUnitPrice = (reqSetup != null) ? reqSetup.DisplayUnitPrice : true,
                    DisplayVendorID = (reqSetup != null) ? reqSetup.DisplayVendorID : false,
                    DisplayVendorName = (reqSetup != null) ? reqSetup.DisplayVendorName : false,
                    DisplayBudgetAmount = (reqSetup != null) ? (reqSetup.DisplayBudgetAmount ? enhancedVat: false):false,
                    DisplayTaxAmount = (reqSetup != null) ? reqSetup.DisplayTaxAmount : false,
                    ShowOrig = showOrig ? true : false,
                    ShowHideOrig = showOrig ? true : false,

                    LabelCostCategory = (reqSetup != null) ? ((optionToDisplay) ? "EBMS/Capex" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelCostCategory)) : "Cost Cat.",
                    LabelCurrency = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelCurrency) : "Curr.",
                    LabelDescription = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelDescription) : "Item Desc.",
                    LabelGLCode = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelGLCode) : "Account",
                    LabelGLDesc = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelGLDesc) : "Acct Desc.",
                    LabelItemNumber = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelItemNumber) : "Item No.",
                    LabelProjectName = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelProjectName) : "Prj. Name",
                    LabelProjectNumber = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelProjectNumber) : "Prj. No.",
                    LabelQuantity = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelQuantity) : "Qty.",
                    LabelRequiredBy = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelRequiredBy) : "Req. By",
                    LabelSiteID = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelSiteID) : "Site",
                    LabelTotalPrice = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelTotalPrice) : "Total",
                    LabelUnitOfMeasure = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelUnitOfMeasure) : "UofM",
                    LabelUnitPrice = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelUnitPrice) : "Cost",
                    LabelVendorID = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelVendorID) : "Vendor ID",
                    LabelVendorName = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelVendorName) : "Vendor Name",
                    LabelBudgetAmount = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelBudgetAmount) : "Bdgt Amnt",
                    LabelTaxAmount = (reqSetup != null) ? RequisitionsManagement.Utils.StringHelper.GetSafeJSString(reqSetup.LabelTaxAmount) : "Tax Amnt",
                    ShowHideOrigTotal = "Func. Total",
                    ShowHideOrigTaxTotal = "Func. Tax Tot."
                };
            }
            // no use labels updated, return default labels w/ language translated values
            else
            {
                // This branch handles other cultures when translation is on. The flags are worked
                // out as above, but every label comes from RequisitionAdminStrings, so the label
                // text stored in the setup row is ignored here.
                return new
                {
                    BudgetCheckActive = (reqSetup != null) ? reqSetup.BudgetCheckActive : false,
                    BudgetOverrideActive = (reqSetup != null) ? reqSetup.BudgetOverrideActive : false,
                    DisplayCapex = document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayExtraOption = optionToDisplay,
                    DisplayCostCategory = (reqSetup != null) ? (reqSetup.DisplayCostCategory && document_type == (int)RequisitionTypes.ProjectBased) : document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayCurrency = (reqSetup != null) ? reqSetup.DisplayCurrency : false,
                    DisplayDescription = (reqSetup != null) ? reqSetup.DisplayDescription : true,
                    DisplayGLCode = (reqSetup != null) ? reqSetup.DisplayGLCode : true,
                    DisplayGLDesc = (reqSetup != null) ? reqSetup.DisplayGLDesc : false,
                    DisplayItemNumber = (reqSetup != null) ? reqSetup.DisplayItemNumber : false,
                    DisplayProjectName = (reqSetup != null) ? (reqSetup.DisplayProjectName && document_type == (int)RequisitionTypes.ProjectBased) : document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayProjectNumber = (reqSetup != null) ? (reqSetup.DisplayProjectNumber && document_type == (int)RequisitionTypes.ProjectBased) : document_type == (int)RequisitionTypes.ProjectBased,
                    DisplayQuantity = (reqSetup != null) ? reqSetup.DisplayQuantity : true,
                    DisplayRequiredBy = (reqSetup != null) ? reqSetup.DisplayRequiredBy : true,
                    DisplaySiteID = (reqSetup != null) ? reqSetup.DisplaySiteID : false,
                    DisplayTotalPrice = (reqSetup != null) ? reqSetup.DisplayTotalPrice : true,
                    DisplayUnitOfMeasure = (reqSetup != null) ? reqSetup.DisplayUnitOfMeasure : true,
                    DisplayUnitPrice = (reqSetup != null) ? reqSetup.DisplayUnitPrice : true,
                    DisplayVendorID = (reqSetup != null) ? reqSetup.DisplayVendorID : false,
                    DisplayVendorName = (reqSetup != null) ? reqSetup.DisplayVendorName : false,
                    DisplayBudgetAmount = (reqSetup != null) ? reqSetup.DisplayBudgetAmount : false,
                    DisplayTaxAmount = (reqSetup != null) ? reqSetup.DisplayTaxAmount : false,
                    ShowOrig = showOrig ? true : false,
                    ShowHideOrig = showOrig ? true : false,


                    LabelCostCategory = RequisitionAdminStrings.CostCategory,
                    LabelCurrency = RequisitionAdminStrings.Currency,
                    LabelDescription = RequisitionAdminStrings.ItemDescription,
                    LabelGLCode = RequisitionAdminStrings.GLCode,
                    LabelGLDesc = RequisitionAdminStrings.GLDescription,
                    LabelItemNumber = RequisitionAdminStrings.ItemNumber,
                    LabelProjectName = RequisitionAdminStrings.ProjectName,
                    LabelProjectNumber = RequisitionAdminStrings.ProjectNumber,
                    LabelQuantity = RequisitionAdminStrings.Quantity,
                    LabelRequiredBy = RequisitionAdminStrings.RequiredBy,
                    LabelSiteID = RequisitionAdminStrings.SiteID,
                    LabelTotalPrice = RequisitionAdminStrings.TotalCost,
                    LabelUnitOfMeasure = RequisitionAdminStrings.UnitOfMeasure,
                    LabelUnitPrice = RequisitionAdminStrings.UnitCost,
                    LabelVendorID = RequisitionAdminStrings.VendorID,
                    LabelVendorName = RequisitionAdminStrings.VendorName,
                    LabelBudgetAmount = RequisitionAdminStrings.BudgetAmount,
                    LabelTaxAmount = RequisitionAdminStrings.TaxAmount,
                    ShowHideOrigTotal = RequisitionAdminStrings.FuncAmnt,
                    ShowHideOrigTaxTotal = RequisitionAdminStrings.FuncTaxAmnt
                };
            }
        }

        /// <summary>
        /// Loads the requisition behind an approval row and checks its lines in stored order. It
        /// stops at the first line that fails, leaving that line's reason in message. A requisition
        /// with no lines passes.
        /// </summary>
        private bool CheckPreconditions(RequisitionsManagement.Models.RequisitionsApprovalsTEMP reqapp, ref string message)
        {
            // Both sides are trimmed, so an ID padded with trailing spaces in either place still
            // matches. FirstOrDefault takes the first of any duplicates.
            var requisition = _unitOfWork.RequisitionRepository.Get(r => r.eDM_Requisition_ID.Trim() == reqapp.eDM_Requisition_ID.Trim()).FirstOrDefault();


            foreach (var reqLines in requisition.RequisitionLines)
            {
                if (!CheckLinePreconditions(reqLines, ref message))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Tests the required fields in a fixed order: currency, vendor, item, account index,
        /// location, and then the cost category for project lines. The first failure sets the
        /// matching message and returns false. A null field does not equal String.Empty, so only an
        /// empty string fails each of these checks.
        /// </summary>
        private bool CheckLinePreconditions(RequisitionLine rl, ref string message)
        {

            if (rl.CURNCYID == String.Empty)
            {
                message = RequisitionStrings.MSG58;
                return false;
            }

            if (rl.VENDORID == String.Empty)
            {
                message = RequisitionStrings.MSG59;
                return false;
            }

            if (rl.ITEMNMBR == String.Empty)
            {
                message = RequisitionStrings.MSG60;
                return false;
            }

            // An account index of exactly 0 fails. Any other value passes here.
            if (rl.ACTINDX == 0)
            {
                message = RequisitionStrings.MSG61;
                return false;
            }

            if (rl.LOCNCODE == String.Empty)
            {
                message = RequisitionStrings.MSG62;
                return false;
            }

            // A project number that is not an empty string requires a cost category. Under this
            // comparison that includes null. An empty project number skips the check.
            if (rl.PAPROJNUMBER != String.Empty)
            {
                if (rl.PACOSTCATID == String.Empty)
                {
                    message = RequisitionStrings.MSG63;
                    return false;
                }
            }

            // Clears the message on success, so the caller is not left holding text from an
            // earlier failed line.
            message = String.Empty;
            return true;
        }
        #endregion

        #region "Line Item Functionality"

        /// <summary>
        /// Works out tax, taxable, net and gross amounts for a line being edited and returns them
        /// as fixed-decimal strings. The figures are computed only when the company has enhanced
        /// VAT. Otherwise all four are zero, formatted to the requested number of decimal places.
        /// </summary>
        [HttpPost]
        public ActionResult GetVATValues()
        {
            try
            {
                string vendor = (string)Request.Params.Get("vendid");
                string account = (string)Request.Params.Get("acctno");
                string comp = (string)Request.Params.Get("slctCompany");
                string item = (string)Request.Params.Get("item");
                decimal? amount = 0;
                // A present but unparsable netamt leaves TryParse's out value at 0, so an input
                // such as "12a" is treated as zero rather than raising an error.
                if (!String.IsNullOrEmpty(Request.Params.Get("netamt")))
                {
                    decimal a = 0;
                    Decimal.TryParse(Request.Params.Get("netamt"), out a);
                    amount = (decimal?)a;

                }
                else
                {
                    amount = (decimal?)0;
                }
                // netamt starts equal to amount. Both are passed to the lookup, and netamt alone
                // may be zeroed below for foreign-currency lines.
                decimal? netamt = (decimal?)amount;
                string currencyId = (string)Request.Params.Get("currency");
                DateTime? transdate = null;

                // The tax lookup always uses the current server time as its transaction date.
                transdate = DateTime.Now;

                // These zero and empty starting values are what the reply carries when enhanced
                // VAT is absent.
                decimal? origTaxAmt = 0 ;
                decimal? orixTaxableAmt = 0;
                decimal? orixNetAmt = 0;
                decimal? orixGrossAmt = 0;
                string orixTaxDetail = string.Empty;
                string orixTaxOption = string.Empty;

                // Convert.ToInt32 on a missing dplaces value gives 0, so the amounts are then
                // rounded and formatted with no decimal places. A value outside 0 to 28 makes
                // Math.Round throw, and the catch reply is returned.
                var cur = Convert.ToInt32(Request.Params.Get("dplaces"));
                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(comp))
                {
                    // Only the functional currency is trimmed before the comparison. For example,
                    // functional "USD" against a line in "EUR" passes a net of 0 while amount
                    // keeps the entered value.
                    if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(comp).Trim() != currencyId)
                    {
                        netamt = (decimal?)0;
                    }


                    _unitOfWork.RequisitionLineRepository.GetVatValues(comp, vendor, account, item, (decimal?)netamt, (decimal?)amount, currencyId,
                                                 (DateTime)transdate, ref origTaxAmt , ref orixTaxableAmt , ref orixNetAmt , ref orixGrossAmt , ref orixTaxDetail, ref orixTaxOption);


                    // Math.Round on decimals rounds halves to even. With dplaces 2, a tax of
                    // 12.345 becomes 12.34 and 12.355 becomes 12.36.
                    origTaxAmt = Math.Round(origTaxAmt.Value, cur);
                    orixTaxableAmt = Math.Round(orixTaxableAmt.Value, cur);
                    orixNetAmt = Math.Round(orixNetAmt.Value, cur);
                    orixGrossAmt = Math.Round(orixGrossAmt.Value, cur);
                }

                // With cur 2 the format is "F2", so 12.3 is sent as "12.30". With cur 0 it is
                // "F0", so the same value is sent as "12".
                var formatdecimal = "F" + cur.ToString();
                string tax = origTaxAmt.Value.ToString(formatdecimal);
                string ntx = orixTaxableAmt.Value.ToString(formatdecimal);
                string net = orixNetAmt.Value.ToString(formatdecimal);
                string grs = orixGrossAmt.Value.ToString(formatdecimal);


                // return result
                return Json(new { taxAmount = tax, taxablAmount = ntx, netAmount = net, grossAmount = grs, taxdetail = orixTaxDetail, taxoption = orixTaxOption });

            }
            catch (Exception ex)
            {
                // The error reply keeps the same property names. Tax values are "0.00", net and
                // gross echo the posted netamt as decimals, and the exception text travels in
                // taxdetail.
                Logger.Error(LoggerStrings.MSG20, ex);

                // return result
                return Json(new
                {
                    taxAmount = "0.00",
                    taxablAmount = "0.00",
                    netAmount = Convert.ToDecimal(Request.Params.Get("netamt")),
                    grossAmount = Convert.ToDecimal(Request.Params.Get("netamt")),
                    taxdetail = ex.Message,
                    taxoption = string.Empty
                });
            }
        }

        /// <summary>
        /// Returns "Installed" or "Not Installed" for the posted company. If the check throws, the
        /// exception message is returned instead, so the caller sees neither value.
        /// </summary>
        [HttpPost]
        public ActionResult GetEnhancedVatStatus()
        {
            var enhancedVatStatus = "Not Installed";
            try
            {
                var editslctCompany = (string)Request.Params.Get("slctCompany");

                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(editslctCompany))
                {
                    enhancedVatStatus = "Installed";
                }

            }
            catch (Exception ex)
            {
                enhancedVatStatus = ex.Message;

                Logger.Error(LoggerStrings.MSG20, ex);

            }
             return Json(new { status = enhancedVatStatus });
            
        }

        /// <summary>
        /// Appends a copy of an existing line to the same requisition. The line is looked up by
        /// requisition ID and line number, and its tax figures are worked out again instead of
        /// being copied. The reply carries valid and msg as set by AddRequisitionLine or by the
        /// catch.
        /// </summary>
        [HttpPost]
        public ActionResult CopyRequisitionLine()
        {
            String msg = String.Empty;
            Boolean valid = true;
            var user_id = (string)Session["user"];
            // Get line number we want to copy
            var eDM_Requisition_ID = (string)Request.Params.Get("slctReqnumber");
            var company = (string)Request.Params.Get("slctCompany");
            var slctReqtype = Convert.ToInt32(Request.Params.Get("slctReqtype"));
            var line = Convert.ToInt32(Request.Params.Get("slctLine"));


            // The repository key is a tuple ordered as (requisition ID, line number).
            Tuple<string, int> pk = new Tuple<string, int>(eDM_Requisition_ID, line);
            // Create a new line and set the new line equal to the old one... look at adding additional line
            var lineToCopy = _unitOfWork.RequisitionLineRepository.GetByID(pk);
            // The net amount starts as the source line's extended cost. It is zeroed below when
            // the line is not in the company's functional currency.
            decimal? netAmount = lineToCopy.EXTDCOST;

            decimal? origtaxamt = 0; ;
            decimal? origgrsamt = 0; ;
            decimal? origtaxablamt = 0; ;
            decimal? orignetamt = 0; ;

            string origtaxoption = string.Empty;
            string origtaxdetail = string.Empty;


            // This block runs before the try, so an exception in the tax lookup is not turned into
            // the JSON error reply. Without enhanced VAT, the copy gets zero tax values.
            if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(company))
            {
                // Rounding uses the source line's own currency decimal places, cast from
                // DPCurrency.
                var currdecimal = (int)lineToCopy.DPCurrency;
                if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(company).Trim() != lineToCopy.CURNCYID)
                {
                    netAmount = (decimal?)0;
                }

                //copy old tax values

                var accounResult = _unitOfWork.GLAccountRepository.GetAccountDetails(company, (int)lineToCopy.ACTINDX, user_id, 1);
                // GetVatValues takes the account number string, so the stored account index is
                // first resolved through GetAccountDetails.
                var accountnumber = accounResult.ACTNUMST;


                // Unlike GetVATValues, the transaction date here is the source line's required-by
                // date, so the copy is taxed as of that date.
                _unitOfWork.RequisitionLineRepository.GetVatValues(company, lineToCopy.VENDORID, accountnumber, lineToCopy.ITEMNMBR,(decimal?)netAmount, (decimal?)lineToCopy.EXTDCOST, lineToCopy.CURNCYID,
                                             (DateTime)lineToCopy.REQDATE, ref origtaxamt, ref origtaxablamt, ref orignetamt, ref origgrsamt, ref origtaxdetail, ref origtaxoption);


                origtaxamt = Math.Round(origtaxamt.Value, currdecimal);
                origtaxablamt = Math.Round(origtaxablamt.Value, currdecimal);
                orignetamt = Math.Round(orignetamt.Value, currdecimal);
                origgrsamt = Math.Round(origgrsamt.Value, currdecimal);

            }
            try
            {
                // Copies every descriptive and costing field of the source line and adds the
                // recalculated tax values. AddRequisitionLine's return sets valid, and it writes
                // any message into msg by reference.
                valid = AddRequisitionLine(eDM_Requisition_ID, user_id, slctReqtype,
                                             company, lineToCopy.ITEMDESC, lineToCopy.VENDNAME,
                                             (int)(lineToCopy.ACTINDX), lineToCopy.REQDATE,
                                             lineToCopy.LOCNCODE, lineToCopy.PAPROJNUMBER,
                                             lineToCopy.QUANTITY, lineToCopy.UOFM,
                                             lineToCopy.UNITCOST, lineToCopy.EXTDCOST,
                                             lineToCopy.OREXTCST, lineToCopy.CURNCYID,
                                             lineToCopy.ITEMNMBR, lineToCopy.PACOSTCATID, lineToCopy.VENDORID,
                                             Convert.ToDecimal(origtaxamt), Convert.ToDecimal(origtaxablamt),
                                             Convert.ToDecimal(orignetamt), Convert.ToDecimal(origgrsamt), origtaxdetail, origtaxoption, ref msg);


                //Log Proxy users
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // Logs the copy only when proxy login is on and the acting user differs from
                    // the original user. The log entry records the copied line number.
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(eDM_Requisition_ID,
                       Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), company,
                       "Req-CopyRequisitionLine. Line Number: " + line);
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch prefixes the exception text with the standard message and sets valid
                // to false, so the page gets a failure reply instead of an error page.
                msg = LoggerStrings.MSG5b + ex.Message;
                valid = false;
                Logger.Error(LoggerStrings.MSG5b, ex);
            }
            // return result
            return Json(new { valid = valid, msg = msg });
        }

        /// <summary>
        /// Returns the name of the current thread culture and puts the trimmed session user into
        /// ViewBag.user_id. If opening the root web configuration or reading its globalization
        /// section throws, it logs the error and returns "en-GB".
        /// </summary>
        public string GetCulture()
        {
            // This runs before the try, so a missing session user is not covered by the en-GB
            // fallback.
            ViewBag.user_id = Session["user"].ToString().Trim();


            // Retrieve User Culture from Web.Config to Set the Language

            string localPath = "";
            string culture_name = "";

            try
            {
                Configuration rootwebconfig1 = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/");
                GlobalizationSection currentConfig = (GlobalizationSection)rootwebconfig1.GetSection("system.web/globalization");

                culture_name = CultureInfo.CurrentCulture.Name;
            }
            catch (Exception ex)
            {
                culture_name = "en-GB";

                Logger.Error(LoggerStrings.MSG21, ex);
                localPath = ex.Message;
            }


            return culture_name;
        }


        /// <summary>
        /// Returns the short date pattern of the culture from GetCulture. For example, "en-GB"
        /// gives "dd/MM/yyyy" and "en-US" gives "M/d/yyyy".
        /// </summary>
        public string getDateFormat()
        {
            string culture = GetCulture();
            string dateformat = new CultureInfo(culture).DateTimeFormat.ShortDatePattern;
            return dateformat;
        }

        #endregion

        #region "Acct Attach"
        /// <summary>
        /// Posts the account-attach check for one document. The text doctype is mapped to a numeric
        /// type by setType using the series, and both are passed on to checkAAInstalled.
        /// </summary>
        [HttpPost]
        public ActionResult GetAAinstalled()
        {
            var eDM_Requisition_ID = (string)Request.Params.Get("Vchrnumber");
            var company = (string)Request.Params.Get("Company");

            var series = (string)Request.Params.Get("series");

            var doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType((string)Request.Params.Get("doctype"), series);

            string result = checkAAInstalled(company, eDM_Requisition_ID, doctype, Convert.ToInt16(series));

            // return result
            return Json(new { info = result });
        }


        /// <summary>
        /// Returns "Installed" when the company has the feature enabled and at least one account on
        /// the document has AAinst equal to 1. Otherwise it returns "Not Installed". On error, the
        /// exception message is returned.
        /// </summary>
        public string checkAAInstalled(string company, string id, Int16 doctype, Int16 series)
        {
            // return result
            string result = "Not Installed";
            var comp = company;
            try
            {

                // The company detail unit of work gets the company's connection string first.
                // Without this step, aaEnabled and the account query would not run against the
                // chosen company.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    var aaResult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(id, doctype, series, "false").Where(a => a.AAinst == 1).ToList();
                    if (aaResult.Count() > 0)  // if attach acct is installed
                        result = "Installed";
                }
            }
            catch (Exception ex)
            {
                // Callers that only compare against "Installed" treat an error as not installed.
                result = ex.Message;

                Logger.Error(LoggerStrings.MSG7, ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the AAinst value, as text, of the document account whose DSTINDX equals acct. It
        /// returns "0" when the feature is disabled or any step fails.
        /// </summary>
        public string checkAcctAAInstalled(string company, string id, Int16 doctype, Int16 series, int acct)
        {

            // return result
            string result = "0";

            try
            {

                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    var aaResult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(id, doctype, series, "false");
                    // When several accounts share the index, only the first one is used.
                    var acctinfo = aaResult.Where(a => a.DSTINDX == acct).FirstOrDefault();
                    result = acctinfo.AAinst.ToString();
                }
            }
            catch (Exception ex)
            {
                // Every exception, whatever its cause, resets the result to "0" after logging.
                Logger.Error(LoggerStrings.MSG7, ex);
                result = "0";
            }
            return result;
        }

        /// <summary>
        /// Sends the current response to the login error page. The one-argument Response.Redirect
        /// also ends the response.
        /// </summary>
        public void redirect(bool close)
        {
            var url = "~/Login/ErrorMessageIndex";
            var context = System.Web.HttpContext.Current;
            context.Response.Redirect(url);
        }

        /// <summary>
        /// Resolves the posted account string to an account index, then asks the account-attach
        /// repository whether that account is valid for this requisition. Any repository error
        /// leaves the result false.
        /// </summary>
        [HttpPost]
        public ActionResult ValidateAccount()
        {
            // Get parameters
            var eDM_Requisition_ID = (string)Request.Params.Get("slctReqnumber");
            var company = (string)Request.Params.Get("slctCompany");
            // An empty id defaults to "1" and other values are trimmed. It is converted to an int
            // only inside the try.
            var id = (Request.Params.Get("id") != "") ? Request.Params.Get("id").Trim() : "1";

            // This lookup runs outside the try, so a failed account resolution is not caught here.
            var acct = _unitOfWork.GLAccountRepository.GetAccountDetailsfromStr(company, (string)Request.Params.Get("slctAcct"), "", 1).ACTINDX;


            var result = false;

            try
            {
                result = _invoiceUnitOfWork.AARepository.validateAAAcount(company, eDM_Requisition_ID, 3, acct, Convert.ToInt32(id));
            }
            catch (Exception ex)
            { Logger.Error(LoggerStrings.MSG7, ex); }

            // return result
            return Json(new { result = result });
        }

        /// <summary>
        /// Removes the account-attach entry for one account on the requisition. It returns false
        /// when the account string does not resolve, or when the delete throws.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteAAAccount()
        {
            // Get parameters
            var eDM_Requisition_ID = (string)Request.Params.Get("slctReqnumber");
            var company = (string)Request.Params.Get("slctCompany");
            var req = (string)Request.Params.Get("req");
            var scomp = (string)Request.Params.Get("scompany");

            var id = (Request.Params.Get("id") != "") ? Request.Params.Get("id").Trim() : "1";
            var account = _unitOfWork.GLAccountRepository.GetAccountDetailsfromStr(company, (string)Request.Params.Get("slctAcct"), "", (short)DataBaseACTNUMSDATypes.MainACTNUMST);
            // Returns early so the delete is never called with an unknown account.
            if (account == null) return Json(new { result = false });
            var acct = account.ACTINDX;


            var result = false;

            try
            {
                result = _invoiceUnitOfWork.AARepository.DeleteAttachedAA(company, eDM_Requisition_ID, 3, acct, Convert.ToInt32(id));
            }
            catch (Exception ex)
            { Logger.Error(LoggerStrings.MSG7a, ex); }

            // return result
            return Json(new { result = result });
        }
        #endregion



        #region "Printing Reports"

        /// <summary>
        /// Produces the requisition report and returns its local path to the page as JSON. The
        /// reply also carries a message that explains failures, or shows the path when debug
        /// messages are on.
        /// </summary>
        [HttpPost]
        public ActionResult PrintRequisition()
        {
            // Get parameters
            var eDM_Requisition_ID = (string)Request.Params.Get("slctReqnumber");
            var company = (string)Request.Params.Get("slctCompany");
            var user_id = (string)Session["user"];
            bool result = true;
            String localPath = "";
            string pdfurl = string.Empty;

            // Add Report Lines
            string success_msg = String.Empty;

            try
            {
                // PrintReportLogic returns the local file path and sets pdfurl by reference.
                // pdfurl is not included in the reply.
                localPath = POReportPreviewCall.PrintReportLogic(eDM_Requisition_ID,
                                                        company,
                                                        user_id,
                                                        _unitOfWork,
                                                        _invoiceUnitOfWork,
                                                        _companyDetailUnitOfWork,
                                                        ref pdfurl);

            }
            catch (Exception ex)
            {
                result = false;
                // If the call throws, localPath is still empty. The message then ends up as the
                // exception text plus a space, followed by "Empty path" from the check below.
                success_msg += ex.Message + " " + localPath;
            }

            // In debug mode the message is replaced by the path, which drops any exception text.
            // With an empty path it then reads just "Empty path".
            if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                success_msg = localPath;
            }

            // An empty or blank path always marks the result as failed, even when no exception
            // occurred.
            if (localPath.Trim() == string.Empty)
            {
                result = false;
                success_msg += "Empty path";
            }



            // return result
            var object1 = new
            {
                result = result,
                success_msg = success_msg,
                pathInfo = localPath
            };

            // The path is also placed in ViewBag, even though this action returns JSON.
            ViewBag.Path = localPath;
            // When proxy login is on and the acting user differs from the original user, the print
            // request is logged against the requisition.
            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
            {
                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                {
                    _unitOfWork.UserRepository.updateProxyLoggingTable(eDM_Requisition_ID,
                         Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), company,
                         "Req-PrintReqPreview");
                }
            }

            return Json(object1);
        }


        #endregion


    }
}
