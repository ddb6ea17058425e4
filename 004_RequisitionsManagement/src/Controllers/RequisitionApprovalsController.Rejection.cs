/*
 * Supports the rejection step of requisition approval and the removal of a user's saved searches.
 * Rejection takes the signed-in user from session, finds that user's lowest pending approval order
 * on the requisition, and tells the view whether it is the first step. DeleteSearch removes a
 * named saved search's detail and header records in one save.
 */
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Data;
using System.Linq;
using System.Web.Mvc;


namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionApprovalsController : BaseController
    {
        public ViewResult Rejection(string req)
        {
            var userid = (string)Session["user"];
            var reqid = req.Trim();
            ViewBag.user_id = userid;
            ViewBag.requisition_id = reqid;
            var approvers = _unitOfWork.RequisitionApprovalsRepository.GetApprovers(reqid).ToList();
            var mypendingRequisitions = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(userid).ToList();
            // Among this user's pending rows for the requisition, the smallest ApprovalsOrder is
            // the step they are acting on now; for example, orders 3 and 1 give 1.
            var currentPosition = mypendingRequisitions.Where(reqs => reqs.eDM_Requisition_ID == reqid).Select(reqs => reqs.ApprovalsOrder).Min();
            var me = approvers.Where(approv => approv.Item2 == userid).FirstOrDefault();
            var Index1 = approvers.Where(approv => approv.Item1 == 1).FirstOrDefault();
            // amifirst is 1 only when the current user's pending step is order 1; otherwise it is 0.
            if (currentPosition == 1) { ViewBag.amifirst = 1; }
            else { ViewBag.amifirst = 0; }
            return View();
        }

        private void DeleteSearch(string queryname)
        {
            var userId = (string)Session["user"];
            // A null or empty name falls back to the user's default search, so user "ab " gives
            // "_ab".
            if (queryname == null || queryname == string.Empty) queryname = "_" + userId.Trim();
            // Both sides are trimmed, so stored values with padding still match.
            var queryDetailsRecords = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == userId.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList();
            if (queryDetailsRecords != null)
            {
                foreach (var query in queryDetailsRecords)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(query);
                }
                var queryHeaderRecord = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == userId.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList().FirstOrDefault();
                if (queryHeaderRecord != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(queryHeaderRecord);
                }

                // A single Save commits the detail and header deletions together.
                _queriesUnitOfWork.Save();
            }

        }
    }
}
