/*
 * These controller actions answer AJAX posts with JSON. They cover a user's favourite items
 * (delete, grid listing, search), lookups for the default requisition type, field settings, item
 * cost, default vendor and item membership, and approving or rejecting requisition lines. Each
 * action reads the acting user from Session["user"] and its other inputs from action arguments or
 * Request.Params, calls repositories on _unitOfWork, and persists changes only through
 * _unitOfWork.Save(). When Session["ProxLoginOp"] is 1 and the session user differs from
 * Session["orginalUser"], the delete and line-reject actions also write a proxy log entry after
 * saving.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        [HttpPost]
        public ActionResult DelFromFavourites()
        {
            // Convert.ToInt32 returns 0 for a missing "rtp" value rather than throwing, so an
            // absent type looks up type 0.
            var userid = Request.Params.Get("usr");
            var requisitionType = Convert.ToInt32(Request.Params.Get("rtp"));
            var company = Request.Params.Get("cmp");
            var item = Request.Params.Get("itm");
            var message = string.Empty;
            var success = true;

            // Delete Favourite Item
            try
            {
                // The favourite lookup is scoped to the session user and the trimmed company, with
                // an empty string when "cmp" is absent.
                var sessionUser = (string)Session["user"];
                var favCompany = company != null ? company.Trim() : string.Empty;
                // AsEnumerable moves the ID match into memory, where the numeric FavouriteID is
                // compared as text with the posted "itm"; for example, "42" matches FavouriteID
                // 42, but " 42" does not.
                var fav = _unitOfWork.RequisitionFavouriteItemRepository.GetByCompanyByUserByType(favCompany, sessionUser, requisitionType)
                                                                        .AsEnumerable()
                                                                        .FirstOrDefault(x => x.FavouriteID.ToString() == item);
                if (fav != null)
                {
                    // Delete only stages the removal; Save commits it before the success message
                    // is set.
                    _unitOfWork.RequisitionFavouriteItemRepository.Delete(fav);
                    _unitOfWork.Save();
                    message = Resources.Views.RequisitionStrings.MSG55;
                    // A proxy entry is written only when proxy login is on and the trimmed session
                    // user differs from the trimmed original user, so the real user is recorded
                    // alongside the impersonated one.
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(item, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), company, "Req-DeleteFromFavourites. Item: " + item);
                        }
                    }
                }
                else
                {
                    // A missing favourite is raised as ValriTixException so the catch below turns
                    // it into a failure response instead of a silent success.
                    throw new ValriTix.Shared.ValriTixException(Resources.Views.Logger.LoggerStrings.MSG13a);
                }
            }
            catch (ValriTix.Shared.ValriTixException mex)
            {
                message = Resources.Views.Logger.LoggerStrings.MSG15 + " " + mex.Message;
                success = false;
            }
            var response = new
                               {
                                   success,
                                   message
                               };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetFavourites(string sidx, string sord, int page, int rows, bool _search, string filters)
        {
            // Missing "cmp" and "currency" become empty strings, and a missing "rtp" becomes 0, so
            // every query argument is non-null.
            var userid = (string)Session["user"];
            var company = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            var requisitionType = Request.Params.Get("rtp") != null ? Convert.ToInt32(Request.Params.Get("rtp").Trim()) : 0;
            var currency = Request.Params.Get("currency") != null ? Request.Params.Get("currency").Trim() : string.Empty;

            // Only favourites whose CURNCYID exactly equals the trimmed currency are kept, so a
            // grid for one currency never shows items priced in another.
            var result = from fav in _unitOfWork.RequisitionFavouriteItemRepository.GetByCompanyByUserByType(company,userid,requisitionType)
                         where fav.CURNCYID==currency
                         select fav;
            
            // The list is materialised because the sort below reads property values by reflection,
            // which only works in memory.
            var allFavs = result.ToList();
            // sidx names a property of RequisitionFavouriteItem; if no such property exists,
            // propertyInfo is null and rows is sent as null while records still holds the full
            // count.
            var propertyInfo = typeof(RequisitionFavouriteItem).GetProperty(sidx);
            var requisitions = allFavs.Count();
            Array ids = null;

            // The captured counter i advances as Select enumerates, including rows that Skip
            // discards, so ids follow positions in the whole sorted list; for example, page 2 with
            // 10 rows yields ids 10 to 19.
            var i = 0;
            if (propertyInfo != null)
            {
                // Any sord other than exactly "desc" (ordinal, case-sensitive) sorts ascending.
                ids = string.Compare(sord, "desc", StringComparison.Ordinal) != 0
                              ? allFavs.OrderBy(r => propertyInfo.GetValue(r, null)).Select(r => new { id = i++, cell = r.ToList() }).Skip((page - 1) * rows).Take(rows).ToArray()
                              : allFavs.OrderByDescending(r => propertyInfo.GetValue(r, null)).Select(r => new { id = i++, cell = r.ToList() }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // total is the page count rounded up; for example, 23 records with 10 rows per page
            // gives Math.Ceiling(2.3) = 3.
            var response =
                    new
                        {
                            total = (int)Math.Ceiling(requisitions / (double)rows),
                            page,
                            records = requisitions,
                            rows = ids
                        };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetSearch(string sidx, string sord, int page, int rows, bool _search, string filters)
        {
            var userid = (string)Session["user"];
            var company = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            var requisitionType = Request.Params.Get("rtp") != null ? Convert.ToInt32(Request.Params.Get("rtp").Trim()) : 0;

            // Unlike GetFavourites, this returns every favourite for the company, user and type,
            // with no currency filter, sorting or paging; ids run from 0 over all rows.
            var allFavs = _unitOfWork.RequisitionFavouriteItemRepository.GetByCompanyByUserByType(company, userid, requisitionType);

            var requisitions = allFavs.Count();
            Array ids = null;

            var i = 0;
            ids = allFavs.Select(r => new { id = i++, cell = r.ToList() }).ToArray();

            var response =
                    new
                    {
                        total = (int)Math.Ceiling(requisitions / (double)rows),
                        page,
                        records = requisitions,
                        rows = ids
                    };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetSettings(int req_type)
        {
            // The requisition type is passed on with an empty string and false as the remaining
            // arguments to GetFieldSettings.
            var response = new
            {
                settings = GetFieldSettings(req_type, string.Empty, false)
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetReqType()
        {
            var userid = (string)Session["user"];
            var company = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            // When the user has no setup record for the company, the reported requisition type
            // falls back to 1.
            var setup = _unitOfWork.RequisitionUserSetupRepository.GetDefaults(userid, company);
            var response = new
            {
                req_type = setup == null ? 1 : setup.DOCTYPE
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetItemCost()
        {
            var userid = (string)Session["user"];
            var company = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            var item = Request.Params.Get("item") != null ? Request.Params.Get("item") : string.Empty;
            var vendor = Request.Params.Get("vendor") != null ? Request.Params.Get("vendor") : string.Empty;
            var currency = Request.Params.Get("currency") != null ? Request.Params.Get("currency") : string.Empty;
            // The literal texts "null" and "undefined" are treated as no currency.
            currency = currency == "null" || currency == "undefined" ? "" : currency;
            
            var cost = new decimal(0);
            // Cost stays 0 unless both item and company are non-empty, so the repository is never
            // asked with a blank key; the decimal is returned as its ToString text.
            if (item!=string.Empty && company!=string.Empty)
                cost = _unitOfWork.ItemRepository.GetItemCost(company, item, currency, vendor);
            var response = new
            {
                cost = cost.ToString()
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetVendorByLocation()
        {
            var userid = (string)Session["user"];
            var company = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            var item = Request.Params.Get("item") != null ? Request.Params.Get("item") : string.Empty;
            var location = Request.Params.Get("location") != null ? Request.Params.Get("location") : string.Empty;

            eDM_sp_GetVendorByLocationResult vendor = null;
            // The default vendor is looked up only when company, item and location are all
            // supplied, and each is trimmed first.
            if (item != string.Empty && company != string.Empty && location != string.Empty)
                vendor = _unitOfWork.ItemRepository.GetDefaultVendor(company.Trim(), item.Trim(), location.Trim());

            // A missing vendor yields empty strings for both fields; otherwise the ID and name are
            // trimmed.
            var response = new
            {
                vendor = vendor==null ? string.Empty : vendor.PrimaryVendorID.Trim(),
                vendorname = vendor == null ? string.Empty : vendor.PrimaryVendorName.Trim()
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult CheckItem()
        {
            var userid = (string)Session["user"];
            var company = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            var requisitionType = Convert.ToInt32(Request.Params.Get("requisitiontype"));
            var item = Request.Params.Get("item") != null ? Request.Params.Get("item") : string.Empty;
            // The posted item must have the form ITEMNMBR-Location and is compared in upper case;
            // for example, "ab12-main" matches ITEMNMBR "AB12" with Location "MAIN", while padded
            // values do not match.
            var userItem = _unitOfWork.ItemRepository.GetUserItems(company, userid, requisitionType).Where(i => (i.ITEMNMBR.ToUpper() + "-" + i.Location.ToUpper()) == item.ToUpper()).FirstOrDefault();
            var found = false;
            if (userItem != null)
                found = true;
            // found is sent as the text "True" or "False", not as a JSON boolean.
            var response = new
            {
                found = found.ToString()
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetApproversList(string requisition_id)
        {
            // The approvers returned by the repository are sent as an array under "list".
            var lst = _unitOfWork.RequisitionApprovalsRepository.GetApprovers(requisition_id);
            var response = new
            {
                list = lst.ToArray()
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }
        
        [HttpPost]
        public ActionResult ApproveLine(string requisition_id, int line)
        {
            var userid = (string)Session["user"];
            var success = true;
            var message = string.Empty;
            var showmsg = true;

            try
            {
                // The approval record for this user and requisition has its Approved flag flipped,
                // so calling the action twice restores the original state.
                var request = _unitOfWork.RequisitionApprovalsRepository.GetMyRequisitionToApprove(userid, requisition_id);
                
                request.Approved = !request.Approved;
                _unitOfWork.RequisitionApprovalsRepository.Update(request);
                _unitOfWork.Save();
            }
            catch (Exception ex)
            {
                success = false;
                message = ex.Message;
                Logger.Error(ex.Message, ex);
            }
            var response = new
            {
                success,
                approve = true,
                message
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RejectLine(string requisition_id, int line)
        {
            var userid = (string)Session["user"];
            var req = Request.Params.Get("req");
            var scompany = Request.Params.Get("scompany");
            var success = true;
            var message = string.Empty;

            try
            {
                // The line's rejection is a toggle. Rejecting sets hold 0 and writes an audit
                // comment, while un-rejecting sets hold 1 and writes no comment.
                var request = _unitOfWork.RequisitionApprovalsRepository.GetMyRequisitionToApprove(userid, requisition_id);

                if (!request.Rejected)
                {
                    request.Rejected = true;
                    request.eDM_Approval_Hold = 0;
                    var msg = Resources.Views.RequisitionStrings.MSG56.Replace("XXXX", line.ToString().Trim()).Replace("YYYY",userid.Trim());
                    _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(requisition_id, msg, userid);
                }
                else
                {
                    request.Rejected = false;
                    request.eDM_Approval_Hold = 1;
                }

                // Saving comes before the proxy log, so a failed save skips the log entry and is
                // reported through the catch.
                _unitOfWork.RequisitionApprovalsRepository.Update(request);
                _unitOfWork.Save();
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // The proxy entry uses the "req" and "scompany" request values, not the
                        // requisition_id argument.
                        _unitOfWork.UserRepository.updateProxyLoggingTable(req, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), scompany, "Req-RejectReqLine");
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                message = ex.Message;
                Logger.Error(ex.Message, ex);
            }
            var response = new
            {
                success,
                message
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        public ViewResult Rejection(string req, int line)
        {
            // The view receives the session user, the trimmed requisition ID and the line number
            // through ViewBag.
            var userid = (string)Session["user"];
            ViewBag.user_id = (string)Session["user"];
            var requisition_id = req.Trim();
            ViewBag.requisition_id = req.Trim();
            ViewBag.line = line;
            var lst = _unitOfWork.RequisitionApprovalsRepository.GetApprovers(requisition_id).ToList();
            var me = lst.Where(x => (x.Item1 == 1 && x.Item2.Trim().ToLower() != userid.Trim().ToLower())).FirstOrDefault();
            // Approvers are matched on Item2, trimmed and lower-cased, so "JB " matches "jb".
            var myapproval = lst.Where(x => x.Item2.Trim().ToLower() == userid.Trim().ToLower()).FirstOrDefault();
            // amifirst is 1 when the current user is not in the approver list, and 0 when they
            // are.
            if (myapproval == null)
            {
                ViewBag.amifirst = 1;
            }
            else
            {
                ViewBag.amifirst = 0;
            }
            return View();
        }

        [HttpPost]
        public ActionResult RejectRequisition(string requisitionid, int line, string rjctcmmnt, int rjctoptn)
        {
            var userid = (string)Session["user"];
            var success = true;
            var message = string.Empty;
            try
            {
                // The record comes from the user's pending requisitions by ID, a different lookup
                // from the one the line toggles use.
                var request = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitionsById(userid, requisitionid);

                // Every option marks the record rejected; only the hold code differs: option 1
                // gives 1, option 2 gives 0, and any other value, including 0 or negative numbers,
                // gives 2.
                if (rjctoptn == 1) //Back to creator
                {
                    request.Rejected = true;
                    request.eDM_Approval_Hold = 1;
                }
                else if (rjctoptn == 2) //Back to first in line
                {
                    request.Rejected = true;
                    request.eDM_Approval_Hold = 0;
                }
                else //to Vendor Rejected
                {
                    request.Rejected = true;
                    request.eDM_Approval_Hold = 2;
                }
                

                // The reviewer's comment goes into the audit trail, and Approved is cleared so an
                // earlier approval does not survive the rejection.
                _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(requisitionid, rjctcmmnt, userid);
                request.Approved = false;
                _unitOfWork.RequisitionApprovalsRepository.Update(request);
                _unitOfWork.Save();
            }
            catch (Exception ex)
            {
                success = false;
                message = ex.Message;
                // The log records the fixed MSG16 text with the exception, while the client
                // receives the exception's own message.
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG16, ex);
            }
            var response = new
            {
                success,
                message
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }


    }
}
