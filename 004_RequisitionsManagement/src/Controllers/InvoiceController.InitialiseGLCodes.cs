/*
 * Prepares and shows GL code data for a voucher in one company. Both actions point the
 * company-detail unit of work at that company's connection, look the voucher up in
 * CompanyDetailRepository, and fall back to CompanyDetailRepositoryII when that lookup yields
 * nothing usable. InitialiseGLCodes initialises accounts from the series and document type and
 * reports the outcome as JSON, while ViewGLCodePM fills ViewBag for its view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using ValriTix.Shared;



namespace RequisitionsManagement.Controllers
{   
    public partial class InvoiceController : BaseController
    {
        [HttpPost]
        public ActionResult InitialiseGLCodes(string Vchrnumber, string Company)
        {
            string usr = (string)Session["user"];
            bool success = true;
            string error = string.Empty;
            try
            {
                // The connection must be set before any lookup so queries run against the chosen
                // company.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);
                var record = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(Vchrnumber, usr);
                // A null record switches to the second repository; if that is also null, reading
                // SERIES throws and the catch returns success false.
                if (record == null)
                {
                    var recorda = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(Vchrnumber, usr);
                    ViewBag.series = recorda.SERIES;
                    ViewBag.doctype = recorda.DOCTYPE;
                }
                else
                {
                    ViewBag.series = record.SERIES;
                    // Only this record needs setType to derive the document type, because the
                    // fallback record carries DOCTYPE directly.
                    ViewBag.doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType(record.DocumentType, record.SERIES.ToString().Trim());
                }
                _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.initAccountB4View(Vchrnumber, ViewBag.doctype, (short)ViewBag.series);
            }
            catch (Exception e)
            {
                success = false;
                error += e.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37,e);
            }
            var obj = new { success = success, error = error };
            return Json(obj, JsonRequestBehavior.AllowGet);
        }

        public ViewResult ViewGLCodePM(string Vchrnumber, string Company, string Type)
        {
            // This runs outside the try, so a missing session user throws straight out of the
            // action.
            ViewBag.user_id = Session["user"].ToString().Trim();
            ViewBag.invoice_id = Vchrnumber;
            ViewBag.inter_id = Company;
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);

            try
            {
                eDM_Combined_Approval record = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(Vchrnumber, ViewBag.user_id);
                ViewBag.series = record.SERIES;
                // The GL line id is only set for series 12.
                if (record.SERIES == 12)
                {
                    ViewBag.invoice_gl_line_id = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getsingleLineAccountforPOP(Vchrnumber, _companyDetailUnitOfWork.CompanyDetailRepository.setType(record.DocumentType, record.SERIES.ToString().Trim()), Company);
                }
            }
            catch
            {
                // Any exception in the first lookup, including a null record, lands here; errors
                // in this fallback propagate.
                eDM30004 record = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(Vchrnumber, ViewBag.user_id);
                ViewBag.series = record.SERIES;
                if (record.SERIES == 12)
                {
                    ViewBag.invoice_gl_line_id = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getsingleLineAccountforPOP(Vchrnumber, record.DOCTYPE, Company);
                }
            }

            return View();
        }
    }
}
