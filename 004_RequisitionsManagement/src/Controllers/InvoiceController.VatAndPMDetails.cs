/*
 * Serves JSON to client-side POST requests on the invoice screen: per-line and per-voucher VAT
 * amounts, payables document header details, the hold flag, user-defined fields, and two updates
 * (description and payment hold). Inputs come from Request.Params and the session user. Most
 * endpoints first point _companyDetailUnitOfWork at the selected company's connection string,
 * fetched from the invoice repository, and only then call its repositories, so that assignment
 * must come first. The five read endpoints catch every exception and answer with zeroed or empty
 * JSON; SavePMDetails and SetPaymentHold have no try block, so their exceptions reach the
 * framework.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using System.Data.SqlClient;
using RequisitionsManagement.Resources.Views.Logger;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// Asks CompanyRepository.GetVatValues for a GL line's VAT figures through ref parameters,
        /// rounds them to the caller's decimal places and returns them as fixed-point strings along
        /// with the VAT code and description.
        /// </summary>
        [HttpPost]
        public ActionResult GetVATValues()
        {
            try
            {
                string id = Request.Params.Get("id");
                string acctno = Request.Params.Get("acctno");
                string company = Request.Params.Get("slctCompany");
                // Convert.ToDecimal and Convert.ToInt32 return 0 for a missing parameter and parse
                // with the current culture, so an absent dplaces gives format "F0".
                decimal? netamt = Convert.ToDecimal(Request.Params.Get("netamt"));
                // The transaction amount is passed as equal to the net amount; only the
                // repository's ref outputs differ from the inputs.
                decimal? trxamt = netamt;
                string Account = string.Empty;
                decimal? AccountVatAmt = 0;
                decimal? AccountTotAmt = 0;
                decimal? TaxAmt = 0;
                decimal? TotHdrVATAmt = 0;
                string VATCode = string.Empty;
                string VATDesc = string.Empty;
                int? GLline = Convert.ToInt32(Request.Params.Get("GLline"));
                int decPlcs = Convert.ToInt32(Request.Params.Get("dplaces"));
                // When the company lacks enhanced VAT, the repository is skipped and every amount
                // stays 0, so with dplaces 2 the client receives "0.00" and empty code and
                // description.
                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(company))
                {
                    _unitOfWork.CompanyRepository.GetVatValues(company, id, GLline, acctno, netamt, trxamt, Account, ref AccountVatAmt, ref AccountTotAmt, ref TaxAmt, ref TotHdrVATAmt, ref VATCode, ref VATDesc);
                    // Math.Round on decimal defaults to banker's rounding: with decPlcs 2, 12.345
                    // becomes 12.34 and 12.355 becomes 12.36.
                    AccountVatAmt = Math.Round(AccountVatAmt.Value, decPlcs);
                    AccountTotAmt = Math.Round(AccountTotAmt.Value, decPlcs);
                    TaxAmt = Math.Round(TaxAmt.Value, decPlcs);
                    TotHdrVATAmt = Math.Round(TotHdrVATAmt.Value, decPlcs);
                }

                // Builds a fixed-point format string, e.g. decPlcs 3 gives "F3", turning 5 into
                // "5.000", so every amount has the same number of decimals.
                string val = "F" + decPlcs.ToString();
                var accountVatAmt = AccountVatAmt.Value.ToString(val);
                var accountTotAmt = AccountTotAmt.Value.ToString(val);
                var taxAmt = TaxAmt.Value.ToString(val);
                var totHdrVATAmt = TotHdrVATAmt.Value.ToString(val);

                return Json(new { accountVatAmt, accountTotAmt, taxAmt, totHdrVATAmt, VATCode, VATDesc }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                try
                {
                    // On failure the net amount stands in as the tax and header VAT totals, and
                    // the exception message travels back in VATCode so the client can show it.
                    var obj = new { AccountVatAmt = "0.00", AccountTotAmt = "0.00", TaxAmt = Convert.ToDecimal(Request.Params.Get("netamt")), TotHdrVATAmt = Convert.ToDecimal(Request.Params.Get("netamt")), VATCode = e.Message, VATDesc = "" };
                    Logger.Info(LoggerStrings.MSG7, e);
                    return Json(obj, JsonRequestBehavior.AllowGet);
                }
                catch (Exception)
                {
                    // Reached when netamt itself cannot be parsed in the block above; all amounts
                    // fall back to "0.00" and the original exception is logged.
                    var obj = new { AccountVatAmt = "0.00", AccountTotAmt = "0.00", TaxAmt = "0.00", TotHdrVATAmt = "0.00", VATCode = "", VATDesc = "" };
                    Logger.Info(LoggerStrings.MSG7, e);
                    return Json(obj, JsonRequestBehavior.AllowGet);
                }
            }
        }

        /// <summary>
        /// Enhanced VAT
        /// Gets the total VAT amounts for TaxAmt, TotHdrVATAmt,DocAmt,and Purchase amount, for a given Voucher
        /// </summary>
        [HttpPost]
        public ActionResult GetTotalVATForPM()
        {
            // Totals come back through four ref parameters that start at 0, so a repository that
            // sets none of them still yields "0.00" values.
            try
            {
                string No = Request.Params.Get("id");
                string company = Request.Params.Get("slctCompany");

                decimal? TotHdrVATAmt = 0;
                decimal? TotHdrDocAmt = 0;
                decimal? TotHdrTaxAmt = 0;
                decimal? TotHdrPurchAmt = 0;
                _invoiceUnitOfWork.InvoiceRepository.GetTotalVATForPM(company, No, ref TotHdrVATAmt, ref TotHdrDocAmt, ref TotHdrTaxAmt, ref TotHdrPurchAmt);

                // Always formats to two decimals with the custom "0.00" pattern, independent of
                // any dplaces setting, using the current culture's decimal separator.
                var result = new { TotHdrVATAmt = TotHdrVATAmt.Value.ToString("0.00"), TotHdrDocAmt = TotHdrDocAmt.Value.ToString("0.00"), TotHdrTaxAmt = TotHdrTaxAmt.Value.ToString("0.00"), TotHdrPurchAmt = TotHdrPurchAmt.Value.ToString("0.00") };
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                var result = new { TotHdrVATAmt = "0.00", TotHdrDocAmt = "0.00", TotHdrTaxAmt = "0.00", TotHdrPurchAmt = "0.00" };
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Loads the document header for a voucher number in the selected company and returns it
        /// with the date in the current culture's short date pattern.
        /// </summary>
        [HttpPost]
        public ActionResult GetPMDetails()
        {
            try
            {
                // Throws if the session has no user, which lands in the catch and yields the empty
                // response.
                string user = Session["user"].ToString().Trim();
                string id = Request.Params.Get("id");
                string slctCompany = Request.Params.Get("slctCompany");
                // Holds a date format pattern, not a language name; it is passed to
                // DOCDATE.ToString below.
                string lang = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(slctCompany);
                var data = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(id, user);

                var response = new
                {
                    vchrnmbr = id,
                    docnumbr = data.DOCNUMBR,
                    vendorid = data.VENDORID,
                    vendname = data.VENDNAME,
                    docdate = data.DOCDATE.ToString(lang),
                    desc = data.TRXDSCRN.Trim(),
                    doctype = data.DocumentType
                };
                return Json(response, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                // The fallback carries no doctype member, so the client must tolerate its absence.
                var response = new { vchrnmbr = "", docnumbr = "", vendorid = "", vendname = "", docdate = "", desc = "" };
                return Json(response,
                JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Return true if invoice is set on Hold or false if not set on hold.
        /// </summary>
        [HttpPost]
        public ActionResult GetOnHold()
        {
            try
            {
                string user = Session["user"].ToString().Trim();
                string id = Request.Params.Get("id");
                string slctCompany = Request.Params.Get("slctCompany");
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(slctCompany);
                // The result is returned as the OnHold member of the JSON.
                bool onHold = _companyDetailUnitOfWork.CompanyDetailRepository.getOnHold(id);

                var response = new { OnHold = onHold };
                return Json(response, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                var response = new { vchrnmbr = "", docnumbr = "", vendorid = "", vendname = "", docdate = "", desc = "" };
                return Json(response,
                JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Writes the posted description for the invoice number through updateDetails, passing the
        /// fixed values 1 and 4 and the key "Desc"; success stays true and msg empty on every path
        /// that reaches the return.
        /// </summary>
        [HttpPost]
        public ActionResult SavePMDetails()
        {
            bool success = true;
            String msg = string.Empty;
            string user = Session["user"].ToString().Trim();
            string id = Request.Params.Get("slctInvnumber");
            string slctCompany = Request.Params.Get("slctCompany");
            string doctype = Request.Params.Get("Doctype");
            short Series = 1;
            string Desc = Request.Params.Get("Desc");

            // Sets the company connection before the update so the repository writes to the
            // selected company's database.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(slctCompany);
            _companyDetailUnitOfWork.CompanyDetailRepository.updateDetails(id, Series, 4, "Desc", Desc);

            return Json(new { success, msg }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Gets UDF lines
        /// </summary>
        [HttpPost]
        public ActionResult GetUDFs()
        {
            // Returns labelled user-defined fields for a purchasing document, but only when the
            // Customer app setting equals one specific value; otherwise the same shape is returned
            // with empty strings.
            try
            {
                string user = Session["user"].ToString().Trim();
                string id = Request.Params.Get("slctNo");
                string slctCompany = Request.Params.Get("slctComp");
                // A missing Customer setting makes Get return null and Trim throw, which leads to
                // the empty response in the catch.
                if (ConfigurationManager.AppSettings.Get("Customer").Trim() == "ValreVia")
                {
                    string lang = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(slctCompany);
                    var data = _companyDetailUnitOfWork.POPDetailsRepository.getPOPUSerDefined(id);

                    // Each text label is emitted only when its value is non-blank; for example an
                    // empty User_Defined_Text02 gives functionclass "". The date pair and covers
                    // labels are always present.
                    var response = new
                    {
                        racecourse = (data.User_Defined_Text01.Trim() == string.Empty) ? "" : "Racecourse",
                        racecoursedesc = data.User_Defined_Text01.Trim(),
                        functionclass = (data.User_Defined_Text02.Trim() == string.Empty) ? "" : "Function Class",
                        functionclassdesc = data.User_Defined_Text02.Trim(),
                        functiondates = "Function Start/End Date",
                        functiondatestime = data.User_Defined_Date01.ToString(lang) + " / " + data.User_Defined_Date02.ToString(lang),
                        functionroomcode = (data.User_Defined_Text03.Trim() == string.Empty) ? "" : "Function Room Code",
                        functionroomcodedesc = data.User_Defined_Text03.Trim(),
                        customername = (data.User_Defined_Text04.Trim() == string.Empty) ? "" : "Customer Name",
                        customernamedesc = data.User_Defined_Text04.Trim(),
                        covers = "Covers",
                        coversdesc = data.User_Defined_List01.ToString()
                    };
                    return Json(response, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    // Keeps the member names identical to the populated branch so the client can
                    // bind either response the same way.
                    var response = new
                    {
                        racecourse = "",
                        racecoursedesc = "",
                        functionclass = "",
                        functionclassdesc = "",
                        functiondates = "",
                        functiondatestime = "",
                        functionroomcode = "",
                        functionroomcodedesc = "",
                        customername = "",
                        customernamedesc = "",
                        covers = "",
                        coversdesc = ""
                    };

                    return Json(response, JsonRequestBehavior.AllowGet);
                }
            }
            catch
            {
                var response = new
                {
                    racecourse = "",
                    racecoursedesc = "",
                    functionclass = "",
                    functionclassdesc = "",
                    functiondates = "",
                    functiondatestime = "",
                    functionroomcode = "",
                    functionroomcodedesc = "",
                    customername = "",
                    customernamedesc = "",
                    covers = "",
                    coversdesc = ""
                };

                return Json(response, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Sets or clears a payment hold on a voucher after converting the posted document type and
        /// series into a type code.
        /// </summary>
        [HttpPost]
        public ActionResult SetPaymentHold()
        {
            bool success = true;
            String msg = string.Empty;
            string user = Session["user"].ToString().Trim();
            // Missing parameters become empty strings rather than null, and present ones are
            // trimmed before use.
            string id = Request.Params.Get("Vchrnumber") != null ? Request.Params.Get("Vchrnumber").Trim() : "";
            string slctCompany = Request.Params.Get("Company") != null ? Request.Params.Get("Company").Trim() : "";
            string doctype = Request.Params.Get("Doctype");
            // Series defaults to 4 when absent; a non-numeric value throws, and since there is no
            // try block the exception reaches the framework.
            int series = Request.Params.Get("Series") != null ? Convert.ToInt32(Request.Params.Get("Series")) : 4;
            // Convert.ToBoolean accepts "true" or "false" in any case, so "True" gives 1 and an
            // absent parameter gives 0, the integer flag setPaymentHold expects.
            int onHold = (Request.Params.Get("OnHold") != null ? Convert.ToBoolean(Request.Params.Get("OnHold")) : false) ? 1 : 0;

            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(slctCompany);
            // The type code is looked up from the document type and series text before the hold is
            // written through the separate IV repository.
            short Type = _companyDetailUnitOfWork.CompanyDetailRepository.setType(doctype, series.ToString().Trim());
            _companyDetailUnitOfWork.CompanyDetailRepositoryIV.setPaymentHold(id, Type, (short)series, onHold);

            return Json(new { success, msg }, JsonRequestBehavior.AllowGet);
        }
    }
}
