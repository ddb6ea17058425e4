/*
 * Approver-picking endpoints for the requisition controller, all driven by the
 * RequisitionApprovals repository and the user id in Session["user"]. PickApprover chooses which
 * approval list id the picker view opens with. getApprovers returns filtered, sorted and paged
 * approval rows as jqGrid-style JSON. delApproversNoSubmit and setApproveRequisition change
 * approver state: the first through SubmitRequisitionwithOptions, the second by setting
 * eDM_Approval_Hold across a list. Each returns a result/err pair so the client can show a failure
 * without an HTTP error.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Configuration;
using Unity;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        /// <summary>
        /// Buscador de aprobadores
        /// </summary>
        /// <param name="reqid"></param>
        /// <param name="qip"></param>
        /// <returns></returns>
        public ViewResult PickApprover(string reqid, int qip)
        {
            // The session user id is the key for every lookup below; the Trim calls on both sides
            // mean padded stored ids still match.
            string user_id = (string) Session["user"];
            // reqid and qip are echoed to the view before the try, so the view gets them even when
            // the lookup fails.
            ViewBag.requisition_id = reqid.Trim();
            ViewBag.qip = qip;
            try
            {
                // A qip below 1 (0 or negative) uses the current user's own approval row to pick
                // the list.
                if (qip < 1)
                {
                    // FirstOrDefault returns null when the user has no approval row, and the next
                    // line then throws into the catch, leaving requisitionlist empty.
                    var vRequisitionApprovals =
                        _unitOfWork.RequisitionApprovalsRepository.Get().Where(f => f.USERID.Trim() == user_id.Trim()).
                            FirstOrDefault();
                    string requisition_listid = vRequisitionApprovals.eDM_List_ID.Trim();

                    ViewBag.requisitionlist = requisition_listid.Trim();
                }
                else
                {
                    // With qip of 1 or more, the user's own row is read first so its APPROVALCODE
                    // can choose the target row.
                    var req =
                        _unitOfWork.RequisitionApprovalsRepository.Get().Where(t => t.USERID.Trim() == user_id.Trim()).
                            FirstOrDefault();
                    // The user's APPROVALCODE picks the row. Code 1 takes the first row with code
                    // "2", code 2 takes the first with code "3", and any other code falls back to
                    // the user's own row. A user with code "1" therefore opens the list of
                    // whichever approver row with code "2" comes first. A non-numeric code makes
                    // int.Parse throw into the catch.
                    var vRequisitionApprovals =
                        _unitOfWork.RequisitionApprovalsRepository.Get().Where(c =>
                            int.Parse(req.APPROVALCODE.Trim()) == 1
                                ? c.APPROVALCODE == "2"
                                : int.Parse(req.APPROVALCODE.Trim()) == 2
                                      ? c.APPROVALCODE == "3"
                                      : c.USERID.Trim() == user_id.Trim())
                            .FirstOrDefault();
                    // The chosen row's eDM_List_ID, trimmed, is what the view receives.
                    string requisition_listid = vRequisitionApprovals.eDM_List_ID.Trim();

                    ViewBag.requisitionlist = requisition_listid.Trim();
                }
            }
            catch (Exception err)
            {
                //Erro buscando aprobadores #2143
                ViewBag.requisitionlist = "";
                // Errors are logged and swallowed, so the view is always returned, with an empty
                // requisitionlist after a failure.
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG17, err);
            }
            return View();
        }

        /// <summary>
        /// getApprovers
        /// </summary>
        /// <param name="sidx"></param>
        /// <param name="sord"></param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult getApprovers(string sidx, string sord, int page, int rows)
        {
            string user_id = (string) Session["user"];
            // sreqid and sid are optional request parameters, and a missing one becomes an empty
            // string.
            string sreqid = Request.Params.Get("sreqid") != null ? Request.Params.Get("sreqid").Trim() : string.Empty;
            string sid = Request.Params.Get("sid") != null ? Request.Params.Get("sid").Trim() : string.Empty;
            // The search text passes through StringHelper.GetReplaceLessGreater before it is used
            // in the filter.
            sid = StringHelper.GetReplaceLessGreater(sid);

            bool result = true;
            string err = string.Empty;

            // The filter is a case-insensitive substring match over six fields: name, desk,
            // location, organization, business unit and group name. An empty sid matches every
            // row. Organization has its spaces removed before matching, so "ABC" matches a stored
            // "A B C".
            var vRequisitionApprovals = _unitOfWork.RequisitionApprovalsRepository.Get().Where(p =>
                (
                    (
                          ( 
                            p.UserName.ToUpper().Trim().Contains(sid.ToUpper()) ||
                            p.fDesk.ToUpper().Trim().Contains(sid.ToUpper()) ||
                            p.Location.ToUpper().Trim().Contains(sid.ToUpper()) ||
                            p.organization.ToUpper().Replace(" ", "").Trim().Contains(sid.ToUpper()) ||
                            p.Unitbusiness.ToUpper().Trim().Contains(sid.ToUpper()) ||
                             p.E_SPROC_GROUPNAME.ToUpper().Trim().Contains(sid.ToUpper())
                          ) 
                      ) ||
                      sid == string.Empty
                  )
            );

            // sidx must be an exact property name of RequisitionApprovals. Otherwise propertyInfo
            // is null, no rows are built and rows is sent as null, while total and records are
            // still filled.
            var propertyInfo = typeof (Models.DAL.RequisitionApprovals).GetProperty(sidx);

            // The count is taken over the filtered set before paging, so records reports every
            // match and not just this page.
            var countTotal = vRequisitionApprovals.Count();
            object[] pd = null;
            string Approve = string.Empty;
            // i is captured by the projection lambda and incremented once per projected row,
            // giving each grid row an id.
            int i = 0;
            if (propertyInfo != null)
            {
                // Only an exact, case-sensitive "desc" sorts descending; any other value sorts
                // ascending.
                if (string.Compare(sord, "desc", System.StringComparison.Ordinal) == 0)
                {
                    // Each row becomes a string array whose column order has to match the client
                    // grid's column model. The final cell, Approve, is always an empty string.
                    pd = vRequisitionApprovals.OrderByDescending(s => propertyInfo.GetValue(s, null)).Select(p => new
                        {
                            id = i++,
                            cell = new string[]
                            {
                                Convert.ToString(p.Id),
                                p.USERID,
                                p.UserName,
                                p.fDesk,
                                Convert.ToString(p.updatecount),
                                p.Location,
                                p.organization,
                                p.Unitbusiness,
                                Convert.ToString(p.SentInd),
                                Convert.ToString(p.RequesterInd),
                                p.APPROVALCODE,
                                Convert.ToString(p.APPROVALSYNCCODE),
                                Convert.ToString(p.HOLD),
                                Convert.ToString(p.TaskType),
                                Convert.ToString(p.TaskRef),
                                Convert.ToString(p.Label),
                                Convert.ToString(p.SkipFwd),
                                Convert.ToString(p.e_Approval_ProcessExceed),
                                Convert.ToString(p.EMPLID),
                                p.eDM_List_ID,
                                Convert.ToString(p.eDM_Approval_Action),
                                Convert.ToString(p.E_InfoSecAlertID),
                                Convert.ToString(p.E_SPROC_GROUPID),
                                p.E_SPROC_GROUPNAME,
                                Convert.ToString(p.eDM_Approval_Hold),
                                Convert.ToString(p.ALTUSERID),
                                Convert.ToString(p.LastUpdDATETIME),
                                Approve
                            }
                        }).Skip((page - 1)*rows).Take(rows).ToArray();
                }
                else
                {
                    // The ascending branch builds the same columns, except organization is sent
                    // uppercased and trimmed, while the descending branch sends it as stored.
                    pd = vRequisitionApprovals.
                        OrderBy(s => propertyInfo.GetValue(s, null)).Select(p => new
                        {
                            id = i++,
                            cell = new string[]
                            {
                                Convert.ToString(p.Id),
                                p.USERID,
                                p.UserName,
                                p.fDesk,
                                Convert.ToString(p.updatecount),
                                p.Location,
                                p.organization.ToUpper().Trim(),
                                p.Unitbusiness,
                                Convert.ToString(p.SentInd),
                                Convert.ToString(p.RequesterInd),
                                p.APPROVALCODE,
                                Convert.ToString(p.APPROVALSYNCCODE),
                                Convert.ToString(p.HOLD),
                                Convert.ToString(p.TaskType),
                                Convert.ToString(p.TaskRef),
                                Convert.ToString(p.Label),
                                Convert.ToString(p.SkipFwd),
                                Convert.ToString(p.e_Approval_ProcessExceed),
                                Convert.ToString(p.EMPLID),
                                p.eDM_List_ID,
                                Convert.ToString(p.eDM_Approval_Action),
                                Convert.ToString(p.E_InfoSecAlertID),
                                Convert.ToString(p.E_SPROC_GROUPID),
                                p.E_SPROC_GROUPNAME,
                                Convert.ToString(p.eDM_Approval_Hold),
                                Convert.ToString(p.ALTUSERID),
                                Convert.ToString(p.LastUpdDATETIME),
                                Approve
                            }
                        }).Skip((page - 1)*rows).Take(rows).ToArray();
                }
            }

            // Paging arithmetic: with 45 records and rows=20, total is ceil(45/20)=3. Page 3 skips
            // (3-1)*20=40 rows and returns the last 5.
            int totalRecords = countTotal;
            var jsonData = new
            {
                total = (int) Math.Ceiling((double) totalRecords/(double) rows),
                page,
                records = totalRecords,
                rows = pd,
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// delApproversNoSubmit
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult delApproversNoSubmit()
        {
            // The session user is required here, because ToString on a missing session value
            // throws before any try block.
            ViewBag.user_id = Session["user"].ToString().Trim();
            string requisitionid = (Request.Params.Get("sreqid") != null)
                                       ? Request.Params.Get("sreqid").Trim()
                                       : string.Empty;
            // A missing qip counts as 0. A non-numeric one makes Convert.ToInt32 throw, also
            // outside any try.
            int qip = (Request.Params.Get("qip") != null) ? Convert.ToInt32(Request.Params.Get("qip").Trim()) : 0;

            bool result = true;
            string err = string.Empty;
            bool SubmitBySQL = false;
            try
            {
                // SubmitBySQL is true only for the exact setting "true". If the setting is missing
                // or reading it throws, the error is logged and the flag stays false.
                SubmitBySQL = (ConfigurationManager.AppSettings.Get("SubmitBySQL").Trim() == ("true")) ? true : false;
            }
            catch (Exception ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG2 + " SubmitBySQL", ex);
            }
            try
            {
                // Option 3 always runs. A thrown exception sets result to false and puts the
                // message in err, and the method goes on to the next step.
                SubmitRequisitionwithOptions(requisitionid, 3, "", ref err);
            }
            catch (Exception ex)
            {
                result = false;
                err = ex.Message;
                //Error eliminando aprobador #2147
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG9, ex);
            }
            // Option 5 runs only when SubmitBySQL is on and qip is 0. It sits outside the try, so
            // an exception from it is not turned into a result/err reply. It shares err by ref
            // with the option 3 call.
            if (SubmitBySQL && qip == 0)
            {
                SubmitRequisitionwithOptions(requisitionid, 5, "", ref err);
            }

            var jsonData = new
            {
                result,
                err
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// setApproveRequisition
        /// </summary>
        /// <param name="listid"></param>
        /// <param name="requisitionid"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult setApproveRequisition(string requisitionid, string listid, string userid)
        {
            string user_id = (string) Session["user"];
            
            bool result = true;
            string err = string.Empty;
             // listid is filtered through GetReplaceLessGreater; userid is used as given.
             listid = StringHelper.GetReplaceLessGreater(listid);
            try
            {
               
                // Every approval row whose trimmed eDM_List_ID equals the list id is selected, so
                // the hold change applies to the whole list.
                var vRequisitionApprovals =
                    _unitOfWork.RequisitionApprovalsRepository.Get().Where(f => f.eDM_List_ID.Trim() == listid.Trim());

                // Exactly the matching user is put on hold. For a list with users A, B and C and
                // userid B, B gets eDM_Approval_Hold 1 and A and C get 0. An unmatched userid
                // clears every row in the list to 0.
                foreach (var v in vRequisitionApprovals)
                {
                    if (v.USERID.Trim() == userid.Trim())
                    {
                        v.eDM_Approval_Hold = 1;
                    }
                    else
                    {
                        v.eDM_Approval_Hold = 0;
                    }
                    // Save is called after each row, not once at the end. An exception part-way
                    // leaves earlier rows saved and reports result false.
                    _unitOfWork.Save();
                }
            }
            catch (Exception ex)
            {
                result = false;
                err = ex.Message;
                //Error cambiando estado de aprobador #2142
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG18, ex);
            }
            var jsonData = new
            {
                result,
                err
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
    }
}
