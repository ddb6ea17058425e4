/*
 * Prepares the requisition approvals index view for the user in session. It clears that user's
 * saved search and sets default precision values for the view. It then decides whether the
 * mark-all buttons appear and which column the list sorts by. The buttons follow the requisition
 * setup, or show when no setup exists, and are then hidden when approvers are picked and SQL
 * submission is off. The sort comes from the user's defaults for their default company.
 */
using System;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Filters;
using ValriTix.Shared;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionApprovalsController : BaseController
    {
        //GET: /RequisitionApprovals/
        [SessionExpireFilter]
        public ViewResult Index()
        {
            string userid = Session["user"].ToString();
            bool submitBySQL = false;

            // The query name is an underscore plus the trimmed user id, so user " ab1 " gives
            // "_ab1". DeleteSearch receives that same name before the view loads.
            ViewBag.queryname = "_" + userid.Trim();
            DeleteSearch(ViewBag.queryname);
            ViewBag.dpqty_default = 2;
            ViewBag.dpcurr_default = 2;

            RequisitionsSetup resultsReqSetup = _unitOfWork.RequisitionSetupRepository.Get();
            if (resultsReqSetup != null)
            {
                if (resultsReqSetup.ApproveAllActive == true)
                {
                    ViewBag.ShowMarkAllButtons = 1;
                }
                else
                {
                    ViewBag.ShowMarkAllButtons = 0;
                }
            }
            else
            {
                ViewBag.ShowMarkAllButtons = 1;
            }


            try
            {
                // Any exception while reading or trimming this setting is logged, and submitBySQL
                // stays false.
                submitBySQL = (_configurationManager.AppSettings.Get("SubmitBySQL").Trim() == "true");
            }
            catch(Exception e0)
            {
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG2 + " SubmitBySQL", e0);
            }

            // This check runs after the setup check, so picking an approver without SQL submission
            // overrides ApproveAllActive and hides the buttons.
            if (Session["PickApprover"].ToString().Trim() == "1")
            {
                if (submitBySQL == false)
                {   
                    ViewBag.ShowMarkAllButtons = 0;  // would show just one at a time
                }
            }

            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(userid).Trim();
            RequisitionUserSetup rus = _unitOfWork.RequisitionUserSetupRepository.GetDefaults(userid, ViewBag.usercmpn_id);
            // Any exception in this block, such as reading SORTTYPE from a null rus, falls back to
            // sorting by requisition ID.
            try
            {
                if (rus.SORTTYPE == 1)
                {
                    ViewBag.SortOption = "eDM_Requisition_ID";
                }
                else
                {
                    ViewBag.SortOption = "DOCDATE";  // 0 or anything else is by date
                }
            }
            catch (Exception e)
            {
                ViewBag.SortOption = "eDM_Requisition_ID";
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG22, e);
            }

            return View();
        }
	}
}
