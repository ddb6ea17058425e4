/*
 * Supplies JSON endpoints and helpers for editing sales documents: confirming a tax detail exists,
 * listing approvers, copying a line, checking exchange rates and working out due dates. It also
 * builds the grid column settings and checks whether an account is flagged for analytical
 * accounting. Every endpoint reads its input from Request.Params or the session rather than from
 * bound parameters, apart from GetApproversList. Each endpoint reports its outcome in an anonymous
 * object serialised with Json. Endpoints with error handling catch exceptions and return success
 * false with the message instead of failing the request. The endpoints take the acting user from
 * Session["user"], and proxy actions are logged against Session["orginalUser"].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using ValriTix.Shared.Interfaces;
using System.Collections;
using System.Web.UI.WebControls;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Web.Configuration;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Resources.Views;
using mproveAnalytics;
using log4net;
using System.Globalization;
using System.Data;
using RequisitionsManagement.Models;
using System.Data.SqlClient;
using System.Net.Mime;


namespace RequisitionsManagement.Controllers
{
    public partial class SalesController : BaseController
    {
        /// <summary>
        /// Reports whether the posted tax detail ID is among the tax details that getTaxDetails
        /// returns for the company and session user. The flag goes back as the string "True" or
        /// "False", not as a JSON boolean. An absent company or taxdetail parameter becomes an
        /// empty string, which then simply fails to match.
        /// </summary>
        [HttpPost]
        public ActionResult CheckTaxDetail()
        {
            string user = (string)Session["user"]; ;
            string company = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            int salestype = Convert.ToInt32(Request.Params.Get("salestype"));                        
            string findTaxDetailItem = Request.Params.Get("taxdetail") != null ? Request.Params.Get("taxdetail") : string.Empty;            

            // The match on TAXDTLID is exact and case-sensitive, with no trimming, so "VAT " does
            // not match "VAT".
            RequisitionsManagement.Models.DAL.eDM_sp_GetTaxDetailsResult nodes = _expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(company, user).Where(x => x.TAXDTLID == findTaxDetailItem).FirstOrDefault();
            
            bool isValue = false;
            if (nodes != null)
                isValue = true;

            var json_register = new
            {
                isValue = isValue.ToString()
            };

            return Json(json_register, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Returns the approvers for one sale as an array under the key "list", in whatever order
        /// GetApprovers yields them.
        /// </summary>
        [HttpPost]
        public ActionResult GetApproversList(string sales_id)
        {
                        
            var approvers = _salesUnitOfWork.SalesApprovalsRepository.GetApprovers(sales_id);                


            var json = new
            {
                list = approvers.ToArray()
            };

            return Json(json, JsonRequestBehavior.AllowGet);

        }


        /// <summary>
        /// Decides whether a sale line already exists as one of the user's favourite items by
        /// comparing it field by field with each favourite. It returns true at the first full match
        /// and false for an empty list.
        /// </summary>
        protected bool InFavourites(IEnumerable<RequisitionsManagement.Models.DAL.SalesFavouriteItem> lstFavourites, SaleLine oSalLine)
        {
            bool isFavourite = false;

            foreach (RequisitionsManagement.Models.DAL.SalesFavouriteItem oFavItem in lstFavourites)
            {
                // String fields are trimmed on both sides, so padded values stored in fixed-width
                // columns still match. DOCTYPE, QUANTITY, UNITCOST and ACTINDX must be exactly
                // equal, so a quantity of 2 does not match a favourite saved with 3.
                if (oFavItem.DOCTYPE == oSalLine.Sale.DOCTYPE &&
                                                oFavItem.INTERID.Trim() == oSalLine.Sale.INTERID.Trim() &&
                                                oFavItem.USERID.Trim() == oSalLine.Sale.USERID.Trim() &&
                                                oFavItem.ITEMNMBR.Trim() == oSalLine.ITEMNMBR.Trim() &&
                                                oFavItem.ITEMDESC.Trim() == oSalLine.ITEMDESC.Trim() &&
                                                oFavItem.ITEMCMMT.Trim() == oSalLine.ITEMCMMT.Trim() &&
                                                oFavItem.QUANTITY == oSalLine.QUANTITY &&
                                                oFavItem.UNITCOST == oSalLine.UNITCOST &&
                                                oFavItem.UOFM.Trim() == oSalLine.UOFM.Trim() &&
                                                oFavItem.CURNCYID.Trim() == oSalLine.CURNCYID.Trim() &&
                                                oFavItem.ACTINDX == oSalLine.ACTINDX &&
                                                oFavItem.LOCNCODE.Trim() == oSalLine.LOCNCODE.Trim() &&
                                                oFavItem.PACOSTCATID.Trim() == oSalLine.PACOSTCATID.Trim() &&
                                                oFavItem.PAPROJNUMBER.Trim() == oSalLine.PAPROJNUMBER.Trim())

                {
                    isFavourite = true;
                    break;
                }
            }

            return isFavourite;
        }

        /// <summary>
        /// Builds the object that tells the client which line columns to show and how to label
        /// them. Visibility comes from the sales setup row, or from hard-coded defaults when no
        /// setup row exists. The project, project name, project number and cost category columns
        /// also depend on the document type.
        /// </summary>
        protected object GetFieldSettings(int document_type, string symb)
        {
            SalesSetup dimensionSettings = _salesUnitOfWork.SalesSetupRepository.Get();


            string cultureName = CultureInfo.CurrentCulture.Name;
            bool keepColNames = false;
            try
            {
                // If the KeepColNames setting is missing or cannot be parsed, the exception is
                // logged and keepColNames stays false, so the localised labels are used unless
                // another condition applies.
                keepColNames = Convert.ToBoolean(_configurationManager.AppSettings.Get("KeepColNames").Trim());

            }
            catch (Exception ex)
            {
                Logger.Error("Continuing unable to read 'KeepColNames'", ex);
            }

            // The setup labels are used when language display is switched off, the culture is
            // en-GB or KeepColNames is true. Otherwise the second branch takes the labels from the
            // SalesAdminStrings resources for the current culture.
            if (Session["showLang"].ToString().Trim() == "false" ||
                cultureName.Trim() == "en-GB" ||
                keepColNames)
            {
                // In this branch DisplaySiteID is always false, whatever the setup says. Labels
                // are passed through GetSafeJSString before they are embedded in client script.
                var res = new
                {
                    DisplayProject = (document_type > (int)RequisitionType.ExpenseRequisition),
                    DisplayCostCategory = dimensionSettings != null ? (dimensionSettings.DisplayCostCategory && document_type == (int)RequisitionType.ProjectRequisition) : (document_type == (int)RequisitionType.ProjectRequisition),
                    DisplayCurrency = dimensionSettings != null ? dimensionSettings.DisplayCurrency : false,
                    DisplayDescription = dimensionSettings != null ? dimensionSettings.DisplayDescription : true,
                    DisplayGLCode = dimensionSettings != null ? dimensionSettings.DisplayGLCode : true,
                    DisplayGLDesc = dimensionSettings != null ? dimensionSettings.DisplayGLDesc : false,
                    DisplayItemNumber = dimensionSettings != null ? dimensionSettings.DisplayItemNumber : false,
                    DisplayComment = dimensionSettings != null ? dimensionSettings.DisplayComment : true,
                    DisplayProjectName = dimensionSettings != null ? dimensionSettings.DisplayProjectName && document_type == (int)RequisitionType.ProjectRequisition : document_type == (int)RequisitionType.ProjectRequisition,
                    DisplayProjectNumber = dimensionSettings != null ? dimensionSettings.DisplayProjectNumber && document_type == (int)RequisitionType.ProjectRequisition : document_type == (int)RequisitionType.ProjectRequisition,
                    DisplayQuantity = dimensionSettings != null ? dimensionSettings.DisplayQuantity : true,
                    DisplaySiteID = false,
                    DisplayTotalPrice = dimensionSettings != null ? dimensionSettings.DisplayTotalPrice : true,
                    DisplayUnitOfMeasure = dimensionSettings != null ? dimensionSettings.DisplayUnitOfMeasure : true,
                    DisplayUnitPrice = dimensionSettings != null ? dimensionSettings.DisplayUnitPrice : true,
                    DisplayTaxAmount = dimensionSettings != null ? dimensionSettings.DisplayTaxAmount : false,
                    DisplayTotalFunc = (symb != "") ? true : false,
                    LabelCostCategory = dimensionSettings != null ? dimensionSettings.LabelCostCategory.GetSafeJSString() : "Cost Cat.",
                    LabelCurrency = dimensionSettings != null ? dimensionSettings.LabelCurrency.GetSafeJSString() : "Curr.",
                    LabelDescription = dimensionSettings != null ? dimensionSettings.LabelDescription.GetSafeJSString() : "Item Desc.",
                    LabelGLCode = dimensionSettings != null ? dimensionSettings.LabelGLCode.GetSafeJSString() : "Account",
                    LabelGLDesc = dimensionSettings != null ? dimensionSettings.LabelGLDesc.GetSafeJSString() : "Acct Desc.",
                    LabelItemNumber = dimensionSettings != null ? dimensionSettings.LabelItemNumber.GetSafeJSString() : "Item No.",
                    LabelComment = dimensionSettings != null ? dimensionSettings.LabelComment.GetSafeJSString() : "Item Cmmt.",
                    LabelProjectName = dimensionSettings != null ? dimensionSettings.LabelProjectName.GetSafeJSString() : "Prj. Name",
                    LabelProjectNumber = dimensionSettings != null ? dimensionSettings.LabelProjectNumber.GetSafeJSString() : "Prj. No.",
                    LabelQuantity = dimensionSettings != null ? dimensionSettings.LabelQuantity.GetSafeJSString() : "Qty.",
                    LabelSiteID = dimensionSettings != null ? dimensionSettings.LabelSiteID.GetSafeJSString() : "Site",
                    LabelTotalPrice = (dimensionSettings != null ? dimensionSettings.LabelTotalPrice.GetSafeJSString() : "Total") + ((symb != "") ? "(" + symb.Trim() + ")" : ""),
                    LabelUnitOfMeasure = dimensionSettings != null ? dimensionSettings.LabelUnitOfMeasure.GetSafeJSString() : "UofM",
                    LabelUnitPrice = dimensionSettings != null ? dimensionSettings.LabelUnitPrice.GetSafeJSString() : "Cost",
                    LabelTaxAmount = dimensionSettings != null ? dimensionSettings.LabelTaxAmount.GetSafeJSString() : "Tax Amnt",
                    LabelTotalFunc = (symb != "") ? "Total Price(Func)" : ""
                };
                return res;
            }
            else
            {
                // Matches the first branch in visibility, except that DisplaySiteID follows the
                // setup row here.
                var res = new
                {
                    DisplayProject = (document_type > (int)RequisitionType.ExpenseRequisition),
                    DisplayCostCategory = dimensionSettings != null ? (dimensionSettings.DisplayCostCategory && document_type == (int)RequisitionType.ProjectRequisition) : (document_type == (int)RequisitionType.ProjectRequisition),
                    DisplayCurrency = dimensionSettings != null ? dimensionSettings.DisplayCurrency : false,
                    DisplayDescription = dimensionSettings != null ? dimensionSettings.DisplayDescription : true,
                    DisplayGLCode = dimensionSettings != null ? dimensionSettings.DisplayGLCode : true,
                    DisplayGLDesc = dimensionSettings != null ? dimensionSettings.DisplayGLDesc : false,
                    DisplayItemNumber = dimensionSettings != null ? dimensionSettings.DisplayItemNumber : false,
                    DisplayComment = dimensionSettings != null ? dimensionSettings.DisplayComment : true,
                    DisplayProjectName = dimensionSettings != null ? dimensionSettings.DisplayProjectName && document_type == (int)RequisitionType.ProjectRequisition : document_type == (int)RequisitionType.ProjectRequisition,
                    DisplayProjectNumber = dimensionSettings != null ? dimensionSettings.DisplayProjectNumber && document_type == (int)RequisitionType.ProjectRequisition : document_type == (int)RequisitionType.ProjectRequisition,
                    DisplayQuantity = dimensionSettings != null ? dimensionSettings.DisplayQuantity : true,
                    DisplaySiteID = dimensionSettings != null ? dimensionSettings.DisplaySiteID : false,
                    DisplayTotalPrice = dimensionSettings != null ? dimensionSettings.DisplayTotalPrice : true,
                    DisplayUnitOfMeasure = dimensionSettings != null ? dimensionSettings.DisplayUnitOfMeasure : true,
                    DisplayUnitPrice = dimensionSettings != null ? dimensionSettings.DisplayUnitPrice : true,
                    DisplayTaxAmount = dimensionSettings != null ? dimensionSettings.DisplayTaxAmount : false,
                    DisplayTotalFunc = (symb != "") ? true : false,
                    LabelCostCategory = SalesAdminStrings.CostCategory,
                    LabelCurrency = SalesAdminStrings.Currency,
                    LabelDescription = SalesAdminStrings.ItemDescription,
                    LabelGLCode = SalesAdminStrings.GLCode,
                    LabelGLDesc = SalesAdminStrings.GLDescription,
                    LabelItemNumber = SalesAdminStrings.ItemNumber,
                    LabelComment = SalesAdminStrings.ItemComment,
                    LabelProjectName = SalesAdminStrings.ProjectName,
                    LabelProjectNumber = SalesAdminStrings.ProjectNumber,
                    LabelQuantity = SalesAdminStrings.Quantity,
                    LabelSiteID = SalesAdminStrings.SiteID,
                    LabelTotalPrice = SalesAdminStrings.TotalPrice + ((symb != "") ? "(" + symb.Trim() + ")" : ""),
                    LabelUnitOfMeasure = SalesAdminStrings.UnitOfMeasure,
                    LabelUnitPrice = SalesAdminStrings.UnitPrice,
                    LabelTaxAmount = SalesAdminStrings.TaxAmount,
                    LabelTotalFunc = (symb != "") ? "Total Price(Func)" : ""
                };
                return res;

            }
        }




        /// <summary>
        /// Duplicates an existing sales line within the same sale by loading it by sale number and
        /// line number and passing all its values to AddSalesLine. The result reports success, plus
        /// any error message that AddSalesLine or the catch block produced.
        /// </summary>
        [HttpPost]
        public ActionResult CopySalesLine()
        {
            string error_message = string.Empty;
            bool success = true;

            string user = (string)Session["user"]; ;
            string sNo = Request.Params.Get("slctSalnumber");
            string company = Request.Params.Get("slctCompany");
            int salestype = Convert.ToInt32(Request.Params.Get("slctSaltype"));
            int exLine = Convert.ToInt32(Request.Params.Get("slctLine"));
            // Sales lines are keyed by the pair of sale number and line number. Convert.ToInt32
            // turns an absent slctLine into 0.
            var iKey = new Tuple<string, int>(sNo, exLine);
            var exLines = _salesUnitOfWork.SalesLineRepository.GetByID(iKey);

            decimal? invAmt = exLines.EXTDCOST;
            decimal? invBal = invAmt;
            decimal? poa = 0;
            decimal? nonRecovTot = 0;
            string retSalNo = string.Empty;

            try
            {
                // The customer, customer PO number and document date come from the parent sale, so
                // the copy keeps the original line's header context. Reading .Value on ACTINDX,
                // TaxAmount or OriginatingTaxAmount throws when that value is null, and the catch
                // below turns this into the error message.
                success = AddSalesLine(sNo, user, salestype, company, exLines.ITEMDESC, exLines.ITEMCMMT, exLines.Sale.CUSTNMBR, exLines.Sale.CSTPONBR,
                exLines.ACTINDX.Value, exLines.LOCNCODE, exLines.PAPROJNUMBER, exLines.QUANTITY, exLines.UOFM, exLines.UNITCOST, exLines.EXTDCOST,
                exLines.OREXTCST, exLines.CURNCYID, exLines.ITEMNMBR, exLines.PACOSTCATID, exLines.TaxAmount.Value, exLines.OriginatingTaxAmount.Value, 
                exLines.SiteTaxScheduleID, exLines.TaxDetail, exLines.Sale.DOCDATE, ref error_message);

                // When proxy login is on and the acting user differs from the original login, the
                // copy is written to the proxy log with the source line number.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sNo, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), company,
                            "Sal-CopySalesLine. Line Number: " + exLine);
                    }
                }
            }
            catch (Exception ex)
            {
                error_message = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            var json_register = new
            {
                success = success,
                error_message = error_message
            };

            return Json(json_register, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Checks that a usable exchange rate exists for the posted currency on the document date.
        /// If the currency is the company's functional currency, no lookup happens and crate stays
        /// 1.00.
        /// </summary>
        [HttpPost]
        public ActionResult ValidateCurrency()
        {
            string sSalNo = Request.Params.Get("sal");
            string sCurr = Request.Params.Get("scurr");
            string user = (string)Session["user"]; ;
            string company = Request.Params.Get("cmp");
            DateTime docDate = Convert.ToDateTime(Request.Params.Get("date"));

            string error_message = string.Empty;
            bool success = true;
            decimal CURRATE = 1.00m;
            try
            {
                var freeCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(company);
                if (freeCurr.Trim() != sCurr.Trim())
                {
                    // The rate lookup receives the document date as yyyyMMdd text, for example the
                    // 5th of March becomes year followed by "0305".
                    var validExchRate = _salesUnitOfWork.SalesRepository.validXchRate(company, docDate.ToString("yyyyMMdd"), sCurr);
                    if (validExchRate != null)
                    {
                        CURRATE = validExchRate.XCHGRATE;
                    }
                    else
                    {
                        // With no rate found, crate is still returned as 1.00 alongside success
                        // false, so the client should check success before using the rate.
                        error_message = "No valid exchange rate!";
                        success = false;
                    }
                }                
            }
            catch (Exception ex)
            {
                error_message = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            var json_register = new
            {
                success = success,
                error_message = error_message,
                crate = CURRATE

            };

            return Json(json_register, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Works out a due date for a customer from the posted document date and the customer's
        /// due-date terms (DUETYPE and DUEDTDS). The date is returned as text in the current
        /// culture's short date pattern.
        /// </summary>
        [HttpPost]
        public ActionResult GetDueDate()
        {
            string sSalNo = Request.Params.Get("sal");
            string cCust = Request.Params.Get("scust");
            string user = (string)Session["user"]; ;
            string company = Request.Params.Get("cmp");
            DateTime docDate = Convert.ToDateTime(Request.Params.Get("date"));

            string error_message = string.Empty;
            bool success = true;

            string sFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // This is the fallback result: if DUETYPE matches none of the cases below, the due
            // date is the document date itself.
            string sDueDate = docDate.ToString(sFormat);
            // nextMonth keeps the day of docDate, but only its year and month are read below,
            // which handles the December-to-January rollover.
            DateTime nextMonth = docDate.AddMonths(1);
            try
            {
                var oCust = _expenseUnitOfWork.CustomerRepository.GetCustomersByID(company, cCust);
                var oDueType = oCust.DUETYPE;

                // The checks are separate ifs rather than else-ifs. Because DUETYPE has a single
                // value, at most one of them applies.
                if (oDueType == (int)DueTypes.Days) //Days
                {
                    // DUEDTDS is a number of days to add, so a document date of day 10 with 30
                    // days gives day 10 plus 30 in calendar terms, crossing into the next month as
                    // needed.
                    sDueDate = (docDate.AddDays(oCust.DUEDTDS)).ToString(sFormat);
                }
                if (oDueType == (int)DueTypes.DayOfMonth) //Day of month
                {
                    int CurrDay = docDate.Day;
                    // The due day is DUEDTDS of the current month if that day has not yet passed,
                    // otherwise of next month. A document dated day 20 with DUEDTDS 15 falls due
                    // on day 15 of the next month. A document dated day 10 with DUEDTDS 15 falls
                    // due on day 15 of the same month.
                    if (CurrDay > oCust.DUEDTDS)
                    {
                        // Math.Min caps the day at the month's length, so DUEDTDS 31 falls due on
                        // day 30 in a 30-day month instead of making the DateTime constructor
                        // throw.
                        sDueDate = (new DateTime(nextMonth.Year, nextMonth.Month, Math.Min((int)oCust.DUEDTDS, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month)))).ToString(sFormat);
                    }
                    else
                    {
                        sDueDate = (new DateTime(docDate.Year, docDate.Month, Math.Min((int)oCust.DUEDTDS, DateTime.DaysInMonth(docDate.Year, docDate.Month)))).ToString(sFormat);
                    }
                }
                if (oDueType == (int)DueTypes.EndOfMonth) //End of month
                {
                    // Day 1 of the following month minus one day is the last day of the document's
                    // own month, so a document in a 28-day month falls due on day 28 of that
                    // month.
                    sDueDate = (new DateTime(nextMonth.Year, nextMonth.Month, 1)).AddDays(-1).ToString(sFormat);
                }
                if (oDueType == (int)DueTypes.NextMonth) //Next month
                {
                    // Always uses the following month, whatever the document day, with the same
                    // cap so that DUEDTDS 31 becomes day 29 in a 29-day month.
                    sDueDate = (new DateTime(nextMonth.Year, nextMonth.Month, Math.Min((int)oCust.DUEDTDS, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month)))).ToString(sFormat);
                }
            }
            catch (Exception ex)
            {
                error_message = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            var json_register = new
            {
                success = success,
                error_message = error_message,
                dueDate = sDueDate

            };

            return Json(json_register, JsonRequestBehavior.AllowGet);

        }



        /// <summary>
        /// Returns the analytical accounting flag (AAinst) of one distribution account as a string.
        /// It returns "0" when analytical accounting is not enabled for the company or when any
        /// step throws, for example when no row of the account list has DSTINDX equal to acct.
        /// </summary>
        public string checkAcctAAInstalled(string company, string id, short doctype, short series, int acct)
        {

            string aaCondition = "0";
            try
            {
                 // The connection string must be set before either repository on
                 // _companyDetailUnitOfWork is used, so that the aaEnabled check and the account
                 // lookup run against the given company's database.
                 _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {

                    var accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(id, doctype, series, "false");
                    var account = accounts.Where(x => x.DSTINDX == acct).FirstOrDefault();

                    aaCondition = account.AAinst.ToString();

                }
            }
            catch (Exception)
            {
                aaCondition = "0";
            }
            return aaCondition;
        }

    }
}
