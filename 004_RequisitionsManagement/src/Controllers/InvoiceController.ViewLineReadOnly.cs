/*
 * Shows one line of a document as read-only. The code takes the session user and the request
 * parameters, then splits the composite identifier into a document id and an entry. The entry
 * selects the connection string used to load the record for that user and line order. Display
 * fields and ViewBag flags are then filled from setup data, the user's approver rights and app
 * settings before the view is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Globalization;
using System.Configuration;
using RequisitionsManagement.Resources.Views.Logger;
using System.Data.SqlClient;
using System.Data.OleDb;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Filters;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {

        [SessionExpireFilter]
        public ViewResult ViewLineReadOnly()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();

            string invnumber = Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : "";
            // A missing line parameter defaults to 1. A non-numeric value makes Convert.ToInt32
            // throw.
            int sline = Request.Params.Get("sline") != null ? Convert.ToInt32(Request.Params.Get("sline")) : 1;

            string DOCID = "";
            string DOCEntry = "";

            try
            {
                // The split is at the last underscore, so "A_B_3" gives DOCID "A_B" and DOCEntry
                // "3". Without an underscore, LastIndexOf returns -1, Substring throws, the error
                // is logged, and both values stay empty.
                DOCID = invnumber.Substring(0, invnumber.LastIndexOf("_"));
                DOCEntry = invnumber.Substring(invnumber.LastIndexOf("_") + 1);
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG35, e);
            }

            ViewBag.invoice_id = DOCID;
            ViewBag.inter_id = DOCEntry;
            ViewBag.lnorder = sline;

            // The connection string must be assigned before the repository call on the next line,
            // because that call reads from the database the entry selects.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(DOCEntry);
            eDM_Combined_Approval doc = _companyDetailUnitOfWork.CompanyDetailRepository.GetByIDByListOrder(DOCID, ViewBag.user_id, sline);


            doc.eDOCDATE = doc.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            doc.eDUEDATE = doc.DUEDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);

            // Series 12 is kept as is, and every other series value is shown as 4.
            if (doc.SERIES.ToString() == "12")
                ViewBag.series = 12;
            else
                ViewBag.series = 4;
            ViewBag.DocType = doc.DocumentType;

            // Only the first setup row's flag is read.
            bool setupAdditions = Convert.ToBoolean((_invoiceUnitOfWork.LoginRepository.getSetupAdditions()).FirstOrDefault().eDM_Enable_Add_Account);
            // Both access flags stay false once the document is approved or additions are
            // disabled. Otherwise they come from the user's first ALS row, and they are false when
            // there is no row.
            if (doc.eDM_AppName.Trim() == "Approved" || !setupAdditions)
            {
                ViewBag.PMaccess = false;
                ViewBag.POPaccess = false;
            }
            else
            {
                IEnumerable<ApproversALS> user = _invoiceUnitOfWork.ApproversRepository.getUserALS(ViewBag.user_id);
                ApproversALS firstALS = user.FirstOrDefault();
                ViewBag.PMaccess = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPM);
                ViewBag.POPaccess = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPO);

            }

            ViewBag.editDesc = false;
            try
            {
                // This is a substring test, so the option counts anywhere in the setting. A
                // missing setting throws, which is logged, and the flag stays false.
                if (ConfigurationManager.AppSettings.Get("ExtraOptions").Trim().Contains("UpdateDesc")) ViewBag.editDesc = true;
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG2 + " UpdateDesc", e);
            }

            ViewBag.payHold = false;
            try
            {
                // Payment hold is editable only when the repository returns exactly 1 for this
                // document.
                if (ConfigurationManager.AppSettings.Get("ExtraOptions").Trim().Contains("PaymentHold"))
                {
                    // Enable to change Payment Hold option
                    if (_companyDetailUnitOfWork.CompanyDetailRepository.ApproversUnapproved(DOCID) == 1)
                        ViewBag.payHold = true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(LoggerStrings.MSG2 + " PaymentHold", e);
            }

            ViewBag.Culture = System.Globalization.CultureInfo.CurrentCulture.Name;
            ViewBag.ShowUDFs = false;
            // The setting is trimmed and then compared exactly, including case.
            if (ConfigurationManager.AppSettings.Get("Customer").Trim() == "ValreVia")
                ViewBag.ShowUDFs = true;

            ViewBag.AddImage = false;
            if (ConfigurationManager.AppSettings.Get("Customer").Trim() == "Braritro")
                ViewBag.AddImage = true;

            return View(doc);
        }
    }
}
