/*
 * Handles the reject, restore and image-view steps of invoice approval, plus Ajax status checks
 * for Enhanced VAT, the ShowGLRef setting and the Account Assigner flag. Most actions take an
 * identifier shaped as voucher and company joined by a final underscore, for example "INV_7_C1"
 * gives voucher "INV_7" and company "C1". That company picks the connection string assigned to the
 * company-detail unit of work before its repositories are used. The current user comes from
 * Session["user"], and errors are logged and usually returned in the JSON payload rather than
 * thrown.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using System.Configuration;
using log4net;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Linq;
using RequisitionsManagement.Resources.Views.Logger;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        public ViewResult Rejection(string inv)
        {
            var userid = (string)Session["user"];
            ViewBag.user_id = userid;
            var invoice = inv.Trim();
            ViewBag.invoice_id = invoice;
            // The split needs an underscore in the value; without one LastIndexOf returns -1 and
            // Substring throws here, outside the try block.
            var invoiceid = invoice.Substring(0, invoice.LastIndexOf("_"));
            var company = invoice.Substring(invoice.LastIndexOf("_") + 1);
            try
            {
                
                // Must run before any CompanyDetailRepository call so the approver lookup queries
                // the invoice's own company database.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);

                var usersInGroup = _companyDetailUnitOfWork.CompanyDetailRepository.GetApprovers(invoiceid).ToList();

                // Both conditions of the non-short-circuit & are evaluated; this finds the current
                // user's row at position 0 of the approver list.
                var user = usersInGroup.Where(x => x.Item1 == 0 & x.Item2.Trim() == userid).FirstOrDefault();
                // The next approver is the row one position later, so with the user at 0 this
                // looks for position 1.
                var nextUser = usersInGroup.Where(x => x.Item1 == user.Item1 + 1).FirstOrDefault();

                // amifirst is 1 when nobody follows the user or firstNonVerticleList returns
                // false, and 0 only when a next approver exists and that check returns true. Any
                // exception leaves amifirst unset, and the view is still returned.
                if (nextUser == null)
                    ViewBag.amifirst = 1;
                else if (_companyDetailUnitOfWork.CompanyDetailRepository.firstNonVerticleList(invoiceid, Convert.ToInt32(user.Item1)))
                    ViewBag.amifirst = 0;
                else
                    ViewBag.amifirst = 1;
 
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG9b ,e);
            }
            return View();
        }

        [HttpPost]
        public ActionResult RejectInvoice(string invoiceid, string rjctcmmnt, int rjctoptn)
        {
            string userid = (string)Session["user"];
            bool success = true;
            string error = string.Empty;
            var site = Request.Params.Get("scompany");
            var invoice = invoiceid.Substring(0, invoiceid.LastIndexOf("_"));
            var company = invoiceid.Substring(invoiceid.LastIndexOf("_") + 1);

            try
            {
                // The status passed is the reject option plus one, so option 0 is sent as "1". The
                // error string is passed by ref so setApproval can append to it.
                setApproval(company, invoice, userid, (rjctoptn + 1).ToString(), "1", ref error);
                ViewBag.user_id = userid;
                var i = _invoiceUnitOfWork.InvoiceRepository.GetByID(invoice);
                // Set after the invoice lookup and before the note and smartlist updates, which
                // run against the company-detail unit of work.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                // A failed note insert or smartlist update only adds text to msg and leaves
                // success true. The smartlist flag is updated only after the note insert succeeds.
                if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.addNoteToApproval(ViewBag.user_id, (int)i.NOTEINDX, rjctcmmnt))
                    error += "Failed to insert invoice comment.";
                else
                {
                    if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.updateSmartlistNotification(invoice, i.SERIES))
                        error += "Failed to update smartlist comments added flag.";
                }
            }
            catch (Exception e)
            {
                success = false;
                // An exception replaces any accumulated messages with its own message.
                error = e.Message;
                Logger.Error(LoggerStrings.MSG9b, e);
            }

            var ret = new { success, msg = error };
            return Json(ret, JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        public ActionResult getURL(string sInv)
        {
            var userid = (string)Session["user"];
            var invoice = sInv.Substring(0, sInv.LastIndexOf("_"));
            var company = sInv.Substring(sInv.LastIndexOf("_") + 1);
            var success = true;

            var debug = string.Empty;
            var url = string.Empty;
            if (success)
            {
                // When the "Debug Messages" setting reads true, the response reports success false
                // and carries the url in debug.
                if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                {
                    success = false;
                    debug += url;
                }                               
            }
            ViewBag.Path = url;
            var ret = new { success, debug, url};

            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        public ViewResult ViewImage()
        {
            return View();
        }

        [HttpPost]
        public ActionResult RestoreInvoice() 
        {
            var userid = (string)Session["user"];
            ViewBag.user_id = userid;
            var invoice = Request.Params.Get("inv");
            ViewBag.invoice_id = invoice;
            var svch = invoice.Substring(0, invoice.LastIndexOf("_"));
            var company = invoice.Substring(invoice.LastIndexOf("_") + 1);
            var success = true;
            string error = string.Empty;
            var debug = string.Empty;
            try
            {
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);                
                // Finds the user's pending invoices for the status argument 1 whose trimmed
                // voucher number matches. The restore runs only when such a row exists, using its
                // series and list order.
                var user = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(userid, 1).Where(x => x.VCHRNMBR.Trim() == svch).FirstOrDefault();
                if (user != null)
                {
                    success = _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.restoreRejection(svch, userid, (short)user.SERIES, user.eDM_List_Order);
                }
                if (!success)
                    error = LoggerStrings.MSG9c;
                else
                {
                    error = "";
                    //Proxy Login true
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        //if it's the result of proxy log-out back in previous users environment
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(svch, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), company, "Inv-RestoreInvoice");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                success = false;
                // On an exception msg carries the exception text instead of MSG9c.
                error = e.Message;
                Logger.Error(LoggerStrings.MSG9c, e);
            }

            var ret = new { success, msg = error };
            return Json(ret, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Ajax Method to check if EnhancedVat is being used in the current DB
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetEnhancedVatStatus()
        {
            var EnhancedVxt = intGetEnhancedVatStatus();
            var ret = new { EnhancedVxt };
            return Json(ret, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// internal Method to check if EnhancedVat is being used in the current DB
        /// </summary>
        /// <returns></returns>
        private string intGetEnhancedVatStatus()
        {
            var EnhancedVxt = "Not Installed";
            try
            {
                // A missing parameter or the literal "undefined" in any case becomes an empty
                // company name before the VAT check.
                var slctCompany = Request.Params.Get("slctCompany");
                if (slctCompany == null) slctCompany = string.Empty;
                if (slctCompany.ToUpper() == "UNDEFINED") slctCompany = string.Empty;
                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(slctCompany))
                {
                    EnhancedVxt = "Installed";
                }

            }
            catch (Exception e)
            {
                // On an exception the exception message is returned in place of the "Installed" or
                // "Not Installed" status, so callers must handle a third kind of value.
                EnhancedVxt = e.Message;
                Logger.Error(LoggerStrings.MSG20, e);

            }


            return EnhancedVxt;
        }

        /// <summary>
        /// Ajax Method to check if ShowGLRef is switched on in the configuration
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetShowGLRef()
        {
            string ShowGLRef = "Not Installed";
            try
            {
                // AppSettings.Get returns null for a missing key, so calling Trim then throws. The
                // catch sends the exception message back as the ShowGLRef value.
                var slctCompany = ConfigurationManager.AppSettings.Get("ShowGLRef").Trim();
                if (slctCompany.Trim() == "true")
                {
                    ShowGLRef = "Installed";
                }
                else
                {
                    ShowGLRef = "Not Installed";
                }

            }
            catch (Exception e)
            {
                ShowGLRef = e.Message;
                Logger.Error(LoggerStrings.MSG2 + " ShowGLRef", e);
            }

            var ret = new { ShowGLRef };
            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetAAinstalled()
        {
            var vChrnmbr = Request.Params.Get("Vchrnumber");
            var Company = Request.Params.Get("Company");
            var docSeries = Request.Params.Get("series");
            // setType turns the request's doctype text and series into the short document type.
            // The series text is converted to short outside any try, so a non-numeric value throws
            // from the action.
            var docType = _companyDetailUnitOfWork.CompanyDetailRepository.setType(Request.Params.Get("doctype"), docSeries);
            string AAinstalled = checkAAInstalled(Company, vChrnmbr, docType, Convert.ToInt16(docSeries));

            var ret = new { AAinstalled };
            return Json(ret, JsonRequestBehavior.AllowGet);
        }


        #region Account Assigner
        
        /// <summary>
        /// Returns "Installed" only when Account Assigner is enabled for the company and the first
        /// PURCH distribution row has AAinst equal to 1. It returns "Not Installed" otherwise, or
        /// the exception message on failure.
        /// </summary>
        public string checkAAInstalled(string company, string id, short doctype, short series)
        {
            string retString = "Not Installed";
            try
            {
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    series += 0;
                    var aaert = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository
                        .getAccounts(id, doctype, series, "false")
                        .Where(aa=>aa.DistTypeN.Trim()== "PURCH").ToList();
                    // When getAccounts yields no PURCH rows, FirstOrDefault gives null, this
                    // access throws, and the catch returns the exception's message.
                    if (aaert.FirstOrDefault().AAinst == 1)
                    {
                        retString = "Installed";
                    }
                }
            }
            catch (Exception e)
            {
                retString = e.Message;
                Logger.Error(LoggerStrings.MSG7, e);
            }
            return retString;
        }

        /// <summary>
        /// Returns the AAinst value of the first PURCH distribution row as text, for example "1".
        /// It returns "0" when Account Assigner is disabled or any step throws, including when no
        /// PURCH row exists.
        /// </summary>
        public string checkAcctAAInstalled(string company, string id, short doctype,short series,string acct)
        {
            string retString = "0";
            try
            {
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    var aaert = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository
                                .getAccounts(id, doctype, series, "false")
                                .Where(aa => aa.DistTypeN.Trim() == "PURCH").FirstOrDefault();
                    retString = aaert.AAinst.ToString();
                }
            }
            catch (Exception e)
            {
                retString = "0";
                Logger.Error(LoggerStrings.MSG7, e);
            }
            return retString;
        }
        #endregion

    }
}
