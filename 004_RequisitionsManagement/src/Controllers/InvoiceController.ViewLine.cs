/*
 * Builds the model for the invoice line view. It reads the signed-in user from session and an
 * invoice key and line number from the request, then splits the key into a name part and a row id.
 * The row id picks the connection string, and the record is then loaded by name, user and line.
 * ViewBag flags are set from the record's status, setup additions, the user's approver settings
 * and the ExtraOptions and Customer app settings before the view is returned.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ImageViewing;
using mproveAnalytics;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Logger;
using System.Collections.Generic;


namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// Invoice line view
        /// </summary>
        [SessionExpireFilter]
        public ViewResult ViewLine()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();

            var invnumber = Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : "";
            var line = Request.Params.Get("sline") != null ? Convert.ToInt32(Request.Params.Get("sline")) : 1;

            var companyName = "";
            var rowId = "";

            try
            {
                // Splits at the last underscore, so "A_B_7" gives name "A_B" and row id "7". With
                // no underscore, LastIndexOf returns -1 and Substring throws, so both parts stay
                // empty and the error is logged.
                companyName = invnumber.Substring(0, invnumber.LastIndexOf("_"));
                rowId = invnumber.Substring(invnumber.LastIndexOf("_") + 1);
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG35, ex);
            }

            ViewBag.invoice_id = companyName;
            ViewBag.inter_id = rowId;
            ViewBag.lnorder = line;

            // This must run before the lookup below, because the row id chooses which database the
            // repository queries.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(rowId);
            eDM_Combined_Approval objInvoice = _companyDetailUnitOfWork.CompanyDetailRepository.GetByIDByListOrder(companyName, ViewBag.user_id, line);
            objInvoice.eDOCDATE = objInvoice.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            objInvoice.eDUEDATE = objInvoice.DUEDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            // A series of 12 is kept and any other series is shown as 4.
            if (objInvoice.SERIES.ToString() == "12")
                ViewBag.series = 12;
            else
                ViewBag.series = 4;


            ViewBag.DocType = objInvoice.DocumentType;

            var enable = Convert.ToBoolean(_invoiceUnitOfWork.LoginRepository.getSetupAdditions().FirstOrDefault().eDM_Enable_Add_Account);

            // Approved records, or a disabled setup flag, turn off both add-account permissions.
            if (objInvoice.eDM_AppName.Trim() == "Approved" || enable == false)
            {
                ViewBag.PMaccess = false;
                ViewBag.POPaccess = false;
            }
            else
            {
                IEnumerable<ApproversALS> userApproval = _invoiceUnitOfWork.ApproversRepository.getUserALS(ViewBag.user_id);

                ApproversALS firstALS = userApproval.FirstOrDefault();
                // A user with no approver settings row gets no access.
                ViewBag.PMaccess = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPM);
                ViewBag.POPaccess = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPO);

            }

            ViewBag.editDesc = false;

            try
            {
                // A missing ExtraOptions setting makes Trim throw, which is logged and leaves the
                // flag false. The option is matched by substring.
                var extraOptions = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();

                if (extraOptions.Contains("UpdateDesc"))
                    ViewBag.editDesc = true;
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " UpdateDesc", ex);
            }

            ViewBag.payHold = false;

            try
            {
                var extraOptions = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();

                if (extraOptions.Contains("PaymentHold"))
                {
                    // Payment hold is offered only when the count is exactly 1.
                    if (_companyDetailUnitOfWork.CompanyDetailRepository.ApproversUnapproved(companyName) == 1)
                        ViewBag.payHold = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " PaymentHold", ex);
            }

            ViewBag.Culture = CultureInfo.CurrentCulture.Name;
            ViewBag.ShowUDFs = false;

            // The Customer setting must match exactly after trimming.
            if (ConfigurationManager.AppSettings.Get("Customer").Trim() == "ValreVia")
                ViewBag.ShowUDFs = true;

            ViewBag.AddImage = false;

            if (ConfigurationManager.AppSettings.Get("Customer").Trim() == "Braritro")
                ViewBag.AddImage = true;

            return View(objInvoice);
        }

    }
}
