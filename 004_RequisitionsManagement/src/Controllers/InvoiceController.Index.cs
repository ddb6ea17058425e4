/*
 * Prepares the invoice approval list page. It reads the session user and the request parameters
 * into ViewBag, picks the title by whether slctCall is "0", and deletes the user's saved search
 * named "_" plus the user id. The invoice setup then decides whether the mark-all and mark-first
 * buttons show and how many rows a page holds. Before returning the view, it points the
 * company-detail unit of work at each of the user's companies in turn and clears that user's
 * approval status for both to-approve and queried routing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views;

using System.Configuration;
using RequisitionsManagement.Filters;
namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        //
        // GET: /Invoice/
        [SessionExpireFilterAttribute]
        public ViewResult Index()
        {
            string user = Session["user"].ToString().Trim();

            ViewBag.user_id = user;
            // Missing parameters fall back to "0" for the caller, which selects the to-approve
            // branch below, and to empty strings for the batch and batch source.
            ViewBag.caller = Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0";
            ViewBag.batch = Request.Params.Get("slctBatch") != null ? Request.Params.Get("slctBatch").Trim() : "";

            ViewBag.batchsrc = Request.Params.Get("btchsource") != null ? Request.Params.Get("btchsource").Trim() : "";

            // Web Config Settings
            ViewBag.IISVersion = ConfigurationManager.AppSettings.Get("IISVersion").Trim();

            if (ViewBag.caller == "0")
            {
                ViewBag.Title = TitlesStrings.InvtoApprove;
                ViewBag.queryname = "_" + user.Trim();
                DeleteSearch(ViewBag.queryname);
                ViewBag.search_id = "";
            }
            else
            {
                ViewBag.Title = TitlesStrings.InvQueried;
                ViewBag.queryname = "_" + user.Trim();
                DeleteSearch(ViewBag.queryname);
            }
            ViewBag.ShowMarkFirstButtons = 0;
            ViewBag.NoRows = 10;

            InvoiceSetup invsetup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();

            // With no setup row the mark-all buttons still show, while the mark-first buttons and
            // the 10-row default stay as set above.
            if (invsetup != null)
            {
                if(invsetup.eDM_ApproveAllActive==true)
                    ViewBag.ShowMarkAllButtons = 1;
                else    
                    ViewBag.ShowMarkAllButtons = 0;

                if (invsetup.eDM_DefaultScreen > 0)
                {
                    ViewBag.ShowMarkFirstButtons = 1;
                    // The label appends a literal "0", so a DefaultScreen of 3 reads "Approve
                    // First 30", matching NoRows of 3 * 10 = 30.
                    ViewBag.MarkLabel = "Approve First " + invsetup.eDM_DefaultScreen.ToString().Trim() + "0";
                    ViewBag.NoRows = invsetup.eDM_DefaultScreen * 10;
                }
                }
                else
                    ViewBag.ShowMarkAllButtons = 1;

                IEnumerable<CompanyUser> comps = _unitOfWork.CompanyRepository.GetCompanies(user);
                foreach (var comp in comps)
                {
                    // The connection string is swapped per company before the two clears, so each
                    // pair of calls acts through that company's connection.
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(comp.INTERID);
                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.clearApprovalStatus(user, (int)StatusRoutingType.ToApprove);
                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.clearApprovalStatus(user, (int)StatusRoutingType.Queried);
                }
                return View();

        }
    }
}
