/*
 * Backs an invoice approval screen. A view action hands the voucher number and company to the
 * view, and the JSON actions return the approver list, return one sorted page of purchase-order
 * lines, record an approval, and run ready-to-submit processing. Before any repository call, each
 * data action points the company-detail unit of work at the company's connection string, which it
 * gets from the invoice repository. The approval path runs from updateApproval to setApproval, and
 * setApproval can refuse an approval when the document image has not been viewed. The approval and
 * submit actions report failures as a Status flag and ErrorMessage in the JSON.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using System.Drawing.Imaging;
using System.Web;
using MailSend;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// Only copies the voucher number and company into ViewBag for the view; no data is loaded
        /// here.
        /// </summary>
        public ViewResult UpdateDetails(string Vchrnumber, string Company)
        {
            ViewBag.invoice_id = Vchrnumber;
            ViewBag.inter_id = Company;
            return View();
        }

        [HttpPost]
        public ActionResult GetApproversList(string Vchrnumber, string Company)
        {
         

            // Switching the connection string first makes the approvers come from this company's
            // database.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);


            // The approvers are sorted by their default ordering and sent as an array under
            // "Approvers".
            var jsonData = new
            {
                Approvers =
                (from s in _companyDetailUnitOfWork.CompanyDetailRepository.GetApprovers(Vchrnumber)
                
                orderby s
                select s).ToArray()
            };
       
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reads the voucher and company from the request and returns one page of PO lines sorted
        /// by the property named in sidx, along with paging totals and field settings.
        /// </summary>
        [HttpPost]
        public ActionResult getPOPDetails(string sidx, string sord, int page, int rows)
        {
            string slctvchr;
            // doctype starts at 3 and becomes 2 only when the approval record's document type
            // trims to "Invoice". The value decides which lines GetPOPLines returns and which
            // field settings are sent.
            short doctype = 3;

            // This needs a user in Session; a missing entry throws when ToString is called.
            ViewBag.user_id = Session["user"].ToString().Trim(); 
            slctvchr = Request.Params.Get("slctVchrnumber");

            string sInterID = Request.Params.Get("slctCompany");
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(sInterID); 
           
            eDM_Combined_Approval appdetails = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(slctvchr,ViewBag.user_id);
            ViewBag.appName = appdetails.eDM_AppName;
            if (appdetails.DocumentType.ToString().Trim()=="Invoice")
                doctype = 2;

            var detailPOPLines = _companyDetailUnitOfWork.POPDetailsRepository.GetPOPLines(slctvchr,doctype);
            // sidx must match a property name of the result type exactly. If it doesn't,
            // propertyInfo is null and results stays null, so data is null while totalrecords
            // still counts every line.
            var propertyInfo = typeof(eDM_Combined_Approvals_Select_DetailPOPLineResult).GetProperty(sidx);
            var totalRecords = detailPOPLines.Count();
            
            // isAA is true only when checkAAInstalled returns exactly "Installed".
            Boolean isAA = checkAAInstalled(sInterID,slctvchr,doctype,12) == "Installed" ? true : false;

            // isProject is true when at least one line has a project number that is not blank
            // after trimming.
            Boolean isProject = detailPOPLines.Where(p => p.ProjNum.Trim() != "").Count() > 0 ? true : false;

            System.Array results = null;
            int i = 0;

            string IsProject = string.Empty;
            string Inter = string.Empty;
            string eDM_Requisition_ID = string.Empty;
            string Lookup = string.Empty;
            string AA = string.Empty;
            string AAinst = string.Empty;
            string PA = string.Empty;

            if (propertyInfo != null)
            {
                // Any sord other than exactly "desc" (the comparison is ordinal and
                // case-sensitive) sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    var sorted = detailPOPLines.OrderBy(s => propertyInfo.GetValue(s, null));

                    results = sorted.Select(s => new {
                                                     s.PONum,
                                                     s.VendorName,
                                                     s.LineType,
                                                     s.LINE,
                                                     s.EnduserLineComment,
                                                     s.QuantityToStock,
                                                     s.QUANTITY,
                                                     s.UNITOFMEASURE,
                                                     s.endusername,
                                                     s.ProjNum,
                                                     s.PhaseCode,
                                                     s.TaskNum,
                                                     s.CostCategory,
                                                     s.Vendor
                                                 }).Skip((page - 1)*rows).Take(rows).ToArray();
                }
                else
                {
                    // This projection matches the ascending branch; keep both field lists the same
                    // so the client gets the same columns either way.
                    var sorted = detailPOPLines.OrderByDescending(s => propertyInfo.GetValue(s, null));
                    
                    results = sorted.Select(s => new {
                                                        s.PONum,
                                                         s.VendorName,
                                                     s.LineType,
                                                     s.LINE,
                                                     s.EnduserLineComment,
                                                     s.QuantityToStock,
                                                     s.QUANTITY,
                                                     s.UNITOFMEASURE,
                                                    s.endusername,
                                                     s.ProjNum,
                                                     s.PhaseCode,
                                                     s.TaskNum,
                                                     s.CostCategory,
                                                     s.Vendor
                                                     }).Skip((page - 1)*rows).Take(rows).ToArray();
                }
            }

            var jsonData = new
            {
                totalpages = (int)Math.Ceiling((double)totalRecords / (double)rows),
                currentpage = page,
                totalrecords = totalRecords,
                data = results,
                fieldLineSettings = GetFieldLineSettings(doctype,isAA,isProject)
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult updateApproval()
        {
            ViewBag.user_id = Session["user"].ToString().Trim(); 
            
            string error_status = string.Empty;
            bool approvalStatus = true;

            // Each missing parameter becomes an empty string, so nothing below sees null.
            string submitPost = Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : "";
            string approvalLevel = Request.Params.Get("slctApp") != null ? Request.Params.Get("slctApp").Trim() : "";
            string approvalType = Request.Params.Get("slctapptype") != null ? Request.Params.Get("slctapptype").Trim() : "";

   
            string vchr = "";
            string inter = "";

            try
            {
                // slctInvnumber carries "voucher_company" and is split at the last underscore, so
                // the voucher may itself contain underscores: "AB_12_TWO" gives voucher "AB_12"
                // and company "TWO". With no underscore, Substring(0, -1) throws and the error is
                // logged. Both values then stay empty, and setApproval still runs with them.
                vchr = submitPost.Substring(0, submitPost.LastIndexOf("_"));
                inter = submitPost.Substring(submitPost.LastIndexOf("_") + 1);
            }
            catch (Exception ex2)
            {
                Logger.Error(LoggerStrings.MSG35, ex2);
             }

            ViewBag.invoice_id = vchr;
            ViewBag.inter_id = inter;
            
             // Whatever status and message setApproval produces goes straight into the JSON reply.
             approvalStatus = setApproval(inter,vchr, ViewBag.user_id, approvalType, approvalLevel, ref error_status);

            var jsonData = new
            {
                Status = approvalStatus,
                ErrorMessage = error_status
              
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Records the user's approval of a voucher for a company. It returns false and sets
        /// err_message when the viewing check fails or an exception is caught. Because apptype and
        /// approve are converted to Int16 inside the try, text that isn't numeric is reported
        /// instead of thrown.
        /// </summary>
        internal bool setApproval(string cmp, string vch, string user, string apptype, string approve, ref string err_message)
        {
            bool returnvalue = true;
            // These lookups sit outside the try, so their exceptions reach the caller instead of
            // ending up in err_message.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(cmp);
            eDM_Combined_Approval appdetails = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(vch,user);
            String appId = appdetails.SERIES.ToString();
            Int16 docType = _companyDetailUnitOfWork.CompanyDetailRepository.setType(appdetails.DocumentType, appId);

            try
            {
                    Boolean checked1 = true;
                    // eDMOption is read from the first setup-extras row.
                    int view = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault().eDMOption;
                    // The viewing check applies only when the ImageViewCheck setting trims to
                    // exactly "true" and eDMOption is 3. In that case the approval is refused with
                    // MSG29 unless checkViewed says this user has viewed the document.
                    if (_configurationManager.AppSettings.Get("ImageViewCheck").Trim() == "true")
                    {
                        if (view == 3)
                        {
                            if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkViewed(vch, docType, Convert.ToInt16(appId), user))
                            {
                                checked1 = false;
                                returnvalue = false;
                                err_message = InvoiceStrings.MSG29;
                            }
                        }
                    }
    
    
                    // The approval is written only when the viewing check did not refuse it.
                    if (checked1)
                    {
                        _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.UpdateApprovalCheck(vch, docType, Convert.ToInt16(appId), user, Convert.ToInt16(apptype), Convert.ToInt16(approve));
                        returnvalue = true;
                    }
                
            }
            catch (Exception exc)
            {
                // The caller's message is the logged prefix followed by the exception text.
                err_message = LoggerStrings.MSG18 + exc.Message;
                returnvalue = false;
                Logger.Error(LoggerStrings.MSG18, exc);
            }

            return returnvalue;
        }

        [HttpPost]
        public ActionResult processAppsReadytoSubmit(string Vchrnumber, string Company)
        {
            string user = (String)Session["user"];
            Boolean result = true;
            string err_message = string.Empty;
            try
            {
                // Ready-to-submit processing runs for the session user only. Any failure is
                // caught, and its message is returned with Status false.
                _invoiceUnitOfWork.InvoiceRepository.processReadyToSubmit(user);
            }
            catch (Exception exc)
            {
                result = false;
                err_message += exc.Message;
                Logger.Error(LoggerStrings.MSG18d, exc);
            }

            var jsonData = new
            {
                Status = result,
                ErrorMessage = err_message
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
    }
}
