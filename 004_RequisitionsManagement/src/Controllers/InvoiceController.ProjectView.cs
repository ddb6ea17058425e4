using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using System.Configuration;

namespace RequisitionsManagement.Controllers 
{
    public partial class InvoiceController : BaseController
    {
        [RequisitionsManagement.Filters.SessionExpireFilter]
        public ViewResult ProjectView()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();

            //Doctypes are...
            // 2=INV
            // 3=POP


            //Find all of the inbound parameters
            short doctype = 3;
            string invNum = (Request.Params.Get("slctNo") != null) ? Request.Params.Get("slctNo").Trim() : "";
            string company = (Request.Params.Get("slctComp") != null) ? Request.Params.Get("slctComp").Trim() : "";
            int line = (Request.Params.Get("slctLine") != null) ? Convert.ToInt32(Request.Params.Get("slctLine")) : 16384;
            ViewBag.invoice_id = invNum;
            ViewBag.inter_id = company;

            //Enable/Disable changing cost cats for not Norvevo
            ViewBag.ChangeCostCat = false;

            //Set the connection string for company database
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);

            //Find the approval record for the document
            eDM_Combined_Approval approval = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invNum, ViewBag.user_id);
            ViewBag.appName = approval.eDM_AppName;
            ViewBag.DocType = approval.DocumentType.ToString().Trim();
            // doctype starts at 3 and becomes 2 only when the approval's DocumentType reads
            // "Invoice"; every other type is looked up as 3.
            if (approval.DocumentType.ToString().Trim() == "Invoice") doctype = 2;

            //Find the data records associated with any lines on the POP
            IEnumerable<eDM_Combined_Approvals_Select_DetailPOPLineResult> POPresults = _companyDetailUnitOfWork.POPDetailsRepository.GetPOPLines(invNum, doctype);
            // When no line carries the requested LineNo, result is null and that is what reaches
            // the view.
            eDM_Combined_Approvals_Select_DetailPOPLineResult result = POPresults.Where(p => p.LineNo == line).FirstOrDefault();
 
            //If modifying cost cats is enabled
            //  Change cat cat selections and line
            if (System.Configuration.ConfigurationManager.AppSettings.Get("Customer").Trim() == "Norvevo")
            {
                ViewBag.ChangeCostCat = true;
                // Choices are scoped by the selected line's project, current category and item
                // number.
                ViewBag.CostCats = _companyDetailUnitOfWork.CompanyDetailRepository.getCatCat(result.ProjNum, result.CostCatID, result.ITEMNMBR);
                ViewBag.SelectedCostCat = result.CostCatID.Trim();
                ViewBag.dType = doctype;
                ViewBag.line = line;
            }

            return View(result); 
        }


        [HttpPost]
        public ActionResult UpdateCostCat()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            string message = string.Empty;
            bool success = true;
            string Vchrnumber = (Request.Params.Get("Vchrnumber") != null) ? Request.Params.Get("Vchrnumber").Trim() : "";
            string Company = (Request.Params.Get("Company") != null) ? Request.Params.Get("Company").Trim() : "";
            // Same numbering as ProjectView: 2 for invoices, 3 when doctype is not posted.
            short dType = (short)((Request.Params.Get("doctype") != null) ? Convert.ToInt32(Request.Params.Get("doctype")) : 3);
            // Falls back to 16384, the same default ProjectView uses for slctLine, so both actions
            // address the same line when none is given.
            int line = (Request.Params.Get("rcctline") != null) ? Convert.ToInt32(Request.Params.Get("rcctline")) : 16384;
            string catID = (Request.Params.Get("newcostcat") != null) ? Request.Params.Get("newcostcat").Trim() : "";

            //Set the connection string for company database
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);

            message = _companyDetailUnitOfWork.CompanyDetailRepository.updateCostCat(Vchrnumber, dType, line, catID, ViewBag.user_id);
            // Any non-empty text from updateCostCat counts as failure and is returned to the
            // caller unchanged.
            if (message != "") success = false;

            //In the event of a proxy log in, enter in a record for it in the logging tbl
            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
            {
                // A proxy entry is written only when proxy login is on and the acting user differs
                // from the original one, compared after trimming both.
                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                {
                    //Update Proxy Logging tbl
                    _unitOfWork.UserRepository.updateProxyLoggingTable(Vchrnumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(),
                                                                       Company, "Inv-UpdateCostCat");
                }
            }

            //Pass back the message and success or fail
            var jsonData = new
            {
                success,
                message
            };

            // The action accepts only POST, so AllowGet does not make it reachable by GET.
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
    }
}
