/*
 * Serves the invoice submission page and two POST endpoints behind it. One runs a repository
 * processing step for the signed-in user, then returns that user's invoices as a sorted, paged
 * grid payload. The other returns two decimal totals for the same user. Every action reads the
 * user id from the "user" session value, so that value must be set before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        public ViewResult Submit()
        {
            // The trimmed session user id goes to the view through ViewBag.
            ViewBag.user_id = Session["user"].ToString().Trim();
            return View();
        }

        [HttpPost]
        public ActionResult getSubmittedPMAPP(string sidx, string sord, int page, int rows)
        {
            string userId = Session["user"].ToString().Trim();

            // This call runs before the list is read, so the list is fetched only after processing
            // for this user has finished.
            _invoiceUnitOfWork.InvoiceRepository.processReadyToSubmit(userId);
            
            IEnumerable<Invoice> result = _invoiceUnitOfWork.InvoiceRepository.GetMyApprovalsToSubmit(userId, 0);

            // sidx names an Invoice property found by reflection. If no property matches,
            // propertyInfo is null, jsonData stays null and the response sends null rows, while
            // total and records still count every invoice.
            var propertyInfo = typeof(Invoice).GetProperty(sidx);

            // Counted before paging, so records is the full count and not just the current page.
            int totalrecords = result.Count();
            var jsonData = (Array)null;

            int i = 0;
            string series = string.Empty, applabel = string.Empty;

            if (propertyInfo != null)
            {
                // Only an exact, case-sensitive "desc" sorts descending, so "DESC" sorts
                // ascending. Paging skips (page - 1) * rows items: page 3 with 10 rows skips 20
                // and takes up to 10. Each cell array holds type, name, movedToArchive,
                // nonComplete, itemsError, generalComments and id, in that order.
                if (string.Compare(sord, "desc", System.StringComparison.Ordinal) != 0)
                {
                    //orderby column ascending
                    jsonData = result.OrderBy(x => propertyInfo.GetValue(x, null))
                                     .Select(x => new
                                     {
                                         id = x.id,
                                         cell = new string[]
                                         {
                                             Convert.ToString(x.type),
                                             Convert.ToString(x.name),
                                             Convert.ToString(x.movedToArchive),
                                             Convert.ToString(x.nonComplete),
                                             Convert.ToString(x.itemsError),
                                             Convert.ToString(x.generalComments),
                                             Convert.ToString(x.id)
                                         }
                                     })
                                     .Skip(((page - 1) * rows))
                                     .Take(rows).ToArray();

                }
                else
                {
                    //orderby column descending
                    jsonData = result.OrderByDescending(x => propertyInfo.GetValue(x, null))
                                     .Select(x => new
                                     {
                                         id = x.id,
                                         cell = new string[]
                                         {
                                             Convert.ToString(x.type),
                                             Convert.ToString(x.name),
                                             Convert.ToString(x.movedToArchive),
                                             Convert.ToString(x.nonComplete),
                                             Convert.ToString(x.itemsError),
                                             Convert.ToString(x.generalComments),
                                             Convert.ToString(x.id)
                                         }
                                     })
                                     .Skip(((page - 1) * rows))
                                     .Take(rows).ToArray();
                }
            }

            // The page count is rounded up, so 25 records at 10 rows give 3 pages.
            var jsonDataResult = new
            {
                total = (int)Math.Ceiling((double)totalrecords / (double)rows),
                page,
                records = totalrecords,
                rows = jsonData
            };

            // DenyGet means this JSON is returned only for POST requests.
            return Json(jsonDataResult, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult GetTotals()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();

            bool success = true;
            string message = string.Empty;
            decimal Done = 0;
            decimal RequestedHHForSap = 0;

            // If either call throws, Success is false and Message holds the exception text. Totals
            // not yet read stay 0.
            try
            {
                Done = _invoiceUnitOfWork.InvoiceRepository.getAppRej(ViewBag.user_id, 1);
                RequestedHHForSap = _invoiceUnitOfWork.InvoiceRepository.getAppRej(ViewBag.user_id, 2);
            }
            catch (Exception ex)
            {
                success = false;
                message = ex.Message;
            }

            // The totals are sent as strings formatted by decimal.ToString, which uses the
            // server's current culture.
            return Json(new { Success = success, Message = message, Done = Done.ToString(), RequestedHHForSap = RequestedHHForSap.ToString() }, JsonRequestBehavior.DenyGet);
        }
    }
}
