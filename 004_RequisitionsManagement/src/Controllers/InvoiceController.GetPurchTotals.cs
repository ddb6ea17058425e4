/*
 * Computes, for a posted voucher and company, a purchase total and the difference between it and a
 * second account sum, and returns both as JSON strings with a status flag. It first points the
 * company unit of work at the company's connection, then looks up approval details in one
 * repository and falls back to a second when the first finds nothing. The series and document type
 * found there drive the sum queries. Errors inside the lookup and sums are logged and reported in
 * the JSON instead of being thrown.
 */
#region

using System;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Logger;

#endregion

namespace RequisitionsManagement.Controllers
{
  public partial class InvoiceController : BaseController
  {
    #region Other

    //Task #023 Calculo de montos para Presupuestos
    [HttpPost]
    public ActionResult GetPurchTotals()
    {
      bool retStatus = true;
      string retMessage = string.Empty;
      decimal totalInvoice = 0;
      decimal totalCalculado = 0;
      // This runs outside the try block, so a missing session user throws without a JSON reply.
      ViewBag.user_id = Session["user"].ToString().Trim();
      ViewBag.invoice_id = Request.Params.Get("Vchrnumber");
      ViewBag.inter_id = Request.Params.Get("Company");

      // This must come before the lookups, since they all use this unit of work's connection.
      _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(ViewBag.inter_id);

      try
      {
        eDM_Combined_Approval eDM30004 = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(ViewBag.invoice_id, ViewBag.user_id);

        if (eDM30004 == null)  // especificas
        {
          // The fallback result is not null-checked; a null here throws and is caught below.
          var eDM30004_spec = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(ViewBag.invoice_id, ViewBag.user_id);

          ViewBag.series = eDM30004_spec.SERIES;
          ViewBag.doctype = eDM30004_spec.DOCTYPE;
        }
        else
        {
          ViewBag.series = eDM30004.SERIES;
          ViewBag.doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType(
          eDM30004.DocumentType, eDM30004.SERIES.ToString().Trim());
        }

        // For series 12, both sums stay 0, so both returned totals are 0.
        if (ViewBag.series != 12)
        {
          totalInvoice = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.sumPurchAccts(ViewBag.invoice_id);
          totalCalculado = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.sumunallocAccts(ViewBag.invoice_id, ViewBag.doctype, (short)ViewBag.series, "false");
        }

        // Example: 100.00 minus 99.996 gives 0.004, which the next check rounds down to 0.00.
        totalCalculado = totalInvoice - totalCalculado;
        if (Math.Abs(totalCalculado) < 0.005M)
          totalCalculado = 0.00M;
      }
      catch (Exception e)
      {
        retStatus = false;
        retMessage = e.Message;
        Logger.Error(LoggerStrings.MSG26, e);
      }

      // On error, each total holds whatever was assigned before the exception.
      var result = new { retmsg = retStatus, message = retMessage, totalInvoice = totalInvoice.ToString(), totalCalculado = totalCalculado.ToString() };

      return Json(result, JsonRequestBehavior.AllowGet);
    }
    #endregion
  }
}
