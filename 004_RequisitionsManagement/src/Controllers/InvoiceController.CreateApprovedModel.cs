/*
 * Builds the approver's pending-invoice list and serves two invoice endpoints. CreateApprovedModel
 * checks whether enhanced VAT is installed, loads pending invoices from the matching repository
 * query, optionally narrows them to a set of query results, and keeps only invoices whose INTERID
 * matches a company. The survivors are mapped into ToApproveInvoiceViewModel rows returned through
 * out parameters. UpdateInvoiceLine returns a fixed JSON acknowledgement, and approverInvoice
 * renders its view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Web.Mvc;
using mproveAnalytics;
using System.Data.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.ViewModel;
using RequisitionsManagement.Utils;
using StringHelper = RequisitionsManagement.Utils.StringHelper;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// Fills all three out parameters on every path: exactly one of invoice and invoiceVAT
        /// holds the loaded rows and the other is null, and invstoshow is projected from whichever
        /// was loaded. sCaller must be numeric text, since Convert.ToInt32 throws FormatException
        /// otherwise, and a null sCaller throws when Trim is called.
        /// </summary>
        private void CreateApprovedModel
            (string user_id,string sCaller,string batch,string batchsrc, 
            List<eDM_QueryInvoiceToApprove> queryResults ,out IEnumerable<eDM_InvoicestoApprove_PMResult> invoice,
            out List<ToApproveInvoiceViewModel> invstoshow, out IEnumerable<eDM_InvoicestoApprove_PM_VATResult> invoiceVAT)
        {

            // The VAT status is compared by exact string, so any value other than "Installed"
            // takes the non-VAT repository query.
            if ( intGetEnhancedVatStatus() != "Installed")
            {
                if(queryResults!=null||queryResults!=null)
                {
                    // Keeps a pending invoice when its trimmed DOCNUMBR occurs as a substring of
                    // some query INVOICENUMBER. For example, DOCNUMBR "1001 " trims to "1001" and
                    // matches "INV-1001", but it would also match "INV-10010".
                    invoice = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user_id, Convert.ToInt32(sCaller.Trim())).Where(qr => queryResults.Any(q => q.INVOICENUMBER.Contains(qr.DOCNUMBR.Trim()))).ToList();
                }
                else
                {
                    // With no query results supplied, every pending invoice for this user and
                    // caller is kept.
                    invoice = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user_id, Convert.ToInt32(sCaller.Trim()))
                                  .ToList();
                }
                
                // Nulled so that callers can tell which of the two result sets was populated.
                invoiceVAT = null;
            }
            else
            {
                if (queryResults != null || queryResults != null)
                {

                    invoiceVAT = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices_VAT(user_id, Convert.ToInt32(sCaller.Trim())).Where(qr => queryResults.Any(q => q.INVOICENUMBER.Contains(qr.DOCNUMBR.Trim()))).ToList();
                }
                else
                {

                    invoiceVAT = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices_VAT(user_id, Convert.ToInt32(sCaller.Trim()))
                               .ToList();

                }
                // In VAT mode the plain invoice set is left null; callers must read invoiceVAT
                // instead.
                invoice = null;
            }
            
            // Companies act only as a filter in the projections below, because no field of comp is
            // copied into the view model.
            IEnumerable<Company> companies = _unitOfWork.CompanyRepository.GetCompanies();




            // The status is fetched again here, so this branch relies on it returning the same
            // value as the earlier check that chose which set to load.
            if (intGetEnhancedVatStatus() != "Installed")
            {
                // The batch value only selects the branch; the field mapping in both branches is
                // the same.
                if (batch != "")
                {
                    // Pairs every invoice with every company and keeps pairs whose trimmed INTERID
                    // values are equal. An invoice with no matching company is dropped, and one
                    // matching two company rows appears twice. CommentAdded.Value throws if
                    // CommentAdded is null. BudgetAmt and TaxAmt are fixed at "0.00" because the
                    // non-VAT rows carry no such amounts.
                    invstoshow = (from invs in invoice
                        from comp in companies
                        where comp.INTERID.Trim() == invs.INTERID.Trim()
                        select new {invs, comp})
                        .Select(a => new ToApproveInvoiceViewModel
                        {
                            ID = a.invs.ID,
                            VCHRNMBR = a.invs.VCHRNMBR,
                            VENDORID = a.invs.VENDORID,
                            VENDNAME = a.invs.VENDNAME,
                            DOCNUMBR = a.invs.DOCNUMBR,
                            DOCAMNT = a.invs.DOCAMNT,
                            ORDOCAMT = a.invs.ORIGAMTSTR,
                            DocumentType = a.invs.DocumentType,
                            GL_Code = StringHelper.setGLCodeStr(a.invs.GL_Code.Trim(), a.invs.SERIES),
                            GL_Desc = StringHelper.setGLCodeStr(a.invs.GL_Desc.Trim(), a.invs.SERIES),
                            DistRef = a.invs.DistRef,
                            DOCDATE = a.invs.DOCDATE,
                            DUEDATE = a.invs.DUEDATE,
                            CURNCYID = a.invs.CURNCYID,
                            TRXDSCRN = a.invs.TRXDSCRN,
                            PORDNMBR = a.invs.PORDNMBR,
                            MtchPO = a.invs.MtchPO,
                            Company = a.invs.Company,
                            applabel = StringHelper.setStatusName(a.invs.eDM_AppName),
                            BudgetAmt = "0.00",
                            TaxAmt = "0.00",
                            eDM_Image_Exists = a.invs.eDM_Image_Exists,
                            CommentAdded = a.invs.CommentAdded.Value,
                            EDMAPR = a.invs.EDMAPR,
                            EDMREJ = a.invs.EDMREJ,
                            restore = StringHelper.setRestore(a.invs.eDM_AppName),
                            SERIES = a.invs.SERIES,
                            matched = a.invs.isMatched.ToString(),
                            list_order = a.invs.eDM_List_Order

                        }).ToList();
                }
                else
                {
                    // Same company filter and field mapping as the batch branch. GL_Code and
                    // GL_Desc are trimmed before formatting, so a null value in either column
                    // throws here.
                    invstoshow = (from invs in invoice
                        from comp in companies
                        where comp.INTERID.Trim() == invs.INTERID.Trim()
                        select new {invs, comp})
                        .Select(a => new ToApproveInvoiceViewModel
                        {
                            ID = a.invs.ID,
                            VCHRNMBR = a.invs.VCHRNMBR,
                            VENDORID = a.invs.VENDORID,
                            VENDNAME = a.invs.VENDNAME,
                            DOCNUMBR = a.invs.DOCNUMBR,
                            DOCAMNT = a.invs.DOCAMNT,
                            ORDOCAMT = a.invs.ORIGAMTSTR,
                            DocumentType = a.invs.DocumentType,
                            GL_Code = StringHelper.setGLCodeStr(a.invs.GL_Code.Trim(), a.invs.SERIES),
                            GL_Desc = StringHelper.setGLCodeStr(a.invs.GL_Desc.Trim(), a.invs.SERIES),
                            DistRef = a.invs.DistRef,
                            DOCDATE = a.invs.DOCDATE,
                            DUEDATE = a.invs.DUEDATE,
                            CURNCYID = a.invs.CURNCYID,
                            TRXDSCRN = a.invs.TRXDSCRN,
                            PORDNMBR = a.invs.PORDNMBR,
                            MtchPO = a.invs.MtchPO,
                            Company = a.invs.Company,
                            applabel = StringHelper.setStatusName(a.invs.eDM_AppName),
                            BudgetAmt = "0.00",
                            TaxAmt = "0.00",
                            eDM_Image_Exists = a.invs.eDM_Image_Exists,
                            CommentAdded = a.invs.CommentAdded.Value,
                            EDMAPR = a.invs.EDMAPR,
                            EDMREJ = a.invs.EDMREJ,
                            restore = StringHelper.setRestore(a.invs.eDM_AppName),
                            SERIES = a.invs.SERIES,
                            matched = a.invs.isMatched.ToString(),
                            list_order = a.invs.eDM_List_Order
                        }).ToList();
                }
            }
            else
            {
                // VAT projection: BudgetAmt and TaxAmt are formatted to two decimals, so 12.5
                // becomes "12.50". BudgetAmount.Value throws when the budget is null, and DistRef
                // is left at its default because this mapping does not set it.
                invstoshow = (from invs in invoiceVAT
                    from comp in companies
                    where comp.INTERID.Trim() == invs.INTERID.Trim()
                    select new { invs, comp})
                    .Select(a => new ToApproveInvoiceViewModel
                    {
                        ID = a.invs.ID,
                        VCHRNMBR = a.invs.VCHRNMBR,
                        VENDORID = a.invs.VENDORID,
                        VENDNAME = a.invs.VENDNAME,
                        DOCNUMBR = a.invs.DOCNUMBR,
                        DOCAMNT = a.invs.DOCAMNT,
                        ORDOCAMT = a.invs.ORIGAMTSTR,
                        DocumentType = a.invs.DocumentType,
                        GL_Code = StringHelper.setGLCodeStr(a.invs.GL_Code.Trim(), a.invs.SERIES),
                        GL_Desc = StringHelper.setGLCodeStr(a.invs.GL_Desc.Trim(), a.invs.SERIES),

                        DOCDATE = a.invs.DOCDATE,
                        DUEDATE = a.invs.DUEDATE,
                        CURNCYID = a.invs.CURNCYID,
                        TRXDSCRN = a.invs.TRXDSCRN,
                        PORDNMBR = a.invs.PORDNMBR,
                        MtchPO = a.invs.MtchPO,
                        Company = a.invs.Company,
                        applabel = StringHelper.setStatusName(a.invs.eDM_AppName),
                        BudgetAmt = a.invs.BudgetAmount.Value.ToString("0.00"),
                        TaxAmt = a.invs.TAXAMNT.ToString("0.00"),
                        eDM_Image_Exists = a.invs.eDM_Image_Exists,
                        CommentAdded = a.invs.CommentAdded.Value,
                        EDMAPR = a.invs.EDMAPR,
                        EDMREJ = a.invs.EDMREJ,
                        restore = StringHelper.setRestore(a.invs.eDM_AppName),
                        SERIES = a.invs.SERIES,
                        matched = a.invs.isMatched.ToString(),
                        list_order = a.invs.eDM_List_Order
                    }).ToList();
            }
           

         
        }

        /// <summary>
        /// POST-only endpoint that reports success without reading or changing any invoice data.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateInvoiceLine()
        {
            string msg = string.Empty;
            bool bref = true;
            // The anonymous object serialises as {"Updated": true, "Message": ""} on every call.
            var json = new { Updated = bref, Message=msg};

            // AllowGet permits JSON on GET, although the HttpPost attribute already limits this
            // action to POST.
            return Json(json, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Displays approverinvoice.cshtml page
        /// </summary>
        public ViewResult approverInvoice()
        {
            // Reads slctInvnumber from any request source in Request.Params, trimming it, and
            // falls back to an empty string when it is absent.
            string slctInvnumber = Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : "";
            // Renders the default approverInvoice view without passing a model.
            return View();
        }
    }
}
