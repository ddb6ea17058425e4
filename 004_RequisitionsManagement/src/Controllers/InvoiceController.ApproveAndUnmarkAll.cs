/*
 * Provides bulk actions on invoices pending the session user's approval, and each action returns
 * Success and Message as JSON. ApproveAll and UnmarkAll build a where clause from the user's saved
 * query plus fixed conditions: the approver is the user, the status is "In Progress", and the
 * batch number and source apply when a batch is posted. They pass that clause to setApprovalAll
 * with mode 1 or 2 respectively. The OLD variants and ApproveFirst instead loop over
 * GetMyPendingInvoices, call setApproval for each invoice and join the returned messages.
 * ApproveFirst stops after a count taken from the invoice setup.
 */
using System.Data.SqlClient;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using ImageViewing;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Resources.Views.Logger;
using mproveAnalytics;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// Approves, in one repository call, every invoice that matches the built filter. A true
        /// return from setApprovalAll is treated as failure.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveAll()
        {
            string user_id = Session["user"].ToString().Trim();
            string queryname = Request.Params.Get("query");
            string Filter = "";
            // slctCall defaults to "0" and is only handed to the view through ViewBag.caller.
            string CallNbr = Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0";
            ViewBag.caller = CallNbr;
            string Batch_Number = Request.Params.Get("slctBatch") != null ? Request.Params.Get("slctBatch").Trim() : "";
            string Batch_Source = Request.Params.Get("btchsource") != null ? Request.Params.Get("btchsource").Trim() : "";
            List<eDM_QueryInvoiceToApprove> EDMInvoiceToApprList = null;
            // With neither a query name nor a batch number, Filter stays empty and setApprovalAll
            // receives "" as the filter.
            if (queryname.Trim() != "" || Batch_Number != "")
            {
                string filtername = string.Empty;
                // Starts from the conditions saved under this user and query name. An unknown name
                // yields an empty list, so only the fixed conditions added below apply.
                List<eDMQueryDetails> EDMQueryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(q => q.QueryName.Trim() == queryname.Trim() && q.USERID.Trim() == user_id.Trim()).ToList();
                var queryheader = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                // Restricts the result to invoices whose Approver is the session user, linked to
                // the other conditions by AND.
                eDMQueryDetails filtro_firs = new eDMQueryDetails();
                filtro_firs.USERID = user_id.Trim();
                filtro_firs.FieldName = "Approver";
                filtro_firs.FromString = user_id.Trim();
                filtro_firs.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                filtro_firs.QueryType = mProveQuery.QueryTypeShort("String");
                filtro_firs.LinkOperation = mProveQuery.LinkOperationShort("AND");
                EDMQueryDetails.Add(filtro_firs);

                // These are marker entries whose query type is "(" and ")". They are added around
                // the Document_Status condition further down.
                eDMQueryDetails orginit_filtro = new eDMQueryDetails();
                orginit_filtro.USERID = user_id.Trim();
                orginit_filtro.QueryType = mProveQuery.QueryTypeShort("(");
                eDMQueryDetails filtro = new eDMQueryDetails();
                filtro.USERID = user_id.Trim();
                filtro.FieldName = "Document_Status";
                filtro.FromString = "In Progress";
                filtro.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                filtro.QueryType = mProveQuery.QueryTypeShort("String");
                filtro.LinkOperation = mProveQuery.LinkOperationShort("AND");
                // The batch conditions are added before the markers, so the list ends as: saved
                // fields, Approver, Batch_Number, Batch_Source, "(", Document_Status, ")".
                if (Batch_Number != "")
                {
                    eDMQueryDetails filtro2 = new eDMQueryDetails();
                    filtro2.USERID = user_id.Trim();
                    filtro2.FieldName = "Batch_Number";
                    filtro2.FromString = Batch_Number;
                    filtro2.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                    filtro2.QueryType = mProveQuery.QueryTypeShort("String");
                    filtro2.LinkOperation = mProveQuery.LinkOperationShort("AND");
                    EDMQueryDetails.Add(filtro2);

                    eDMQueryDetails filtro3 = new eDMQueryDetails();
                    filtro3.USERID = user_id.Trim();
                    filtro3.FieldName = "Batch_Source";
                    filtro3.FromString = Batch_Source;
                    filtro3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                    filtro3.QueryType = mProveQuery.QueryTypeShort("String");
                    filtro3.LinkOperation = mProveQuery.LinkOperationShort("AND");
                    EDMQueryDetails.Add(filtro3);
                }
                eDMQueryDetails backdhanged_filtro = new eDMQueryDetails();
                backdhanged_filtro.USERID = user_id.Trim();
                backdhanged_filtro.QueryType = mProveQuery.QueryTypeShort(")");
                backdhanged_filtro.QueryOperation = mProveQuery.QueryOperationShort("AND");

                // The append order places the status condition between the two markers; reordering
                // these lines changes the list the where clause is built from.
                EDMQueryDetails.Add(orginit_filtro);
                EDMQueryDetails.Add(filtro);
                EDMQueryDetails.Add(backdhanged_filtro);
                // GetWhereClause fills filtername, but only the returned clause is used here.
                Filter = _queriesUnitOfWork.Analytics.GetWhereClause(EDMQueryDetails, ref filtername);
            }

            var Success = true;
            string Message = string.Empty;
            try
            {
                // This action passes mode 1 and UnmarkAll passes mode 2. A true return sets
                // Success to false and Message to MSG18.
                if (_invoiceUnitOfWork.InvoiceRepository.setApprovalAll(user_id, 1, Filter))
                {
                    Success = false;
                    Message = LoggerStrings.MSG18;
                }
            }
            catch (Exception ex)
            {
                // Unlike UnmarkAll, this catch does not log the exception; only its message
                // reaches the caller.
                Success = false;
                Message += ex.Message;
            }
            var result = new { Success = Success, Message = Message };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Calls setApproval with "1", "1" for each pending invoice. The first exception stops the
        /// loop and sets Success to false; calls already made are not undone here.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveAllOLD()
        {
            var user_id = (string)Session["user"];
            bool Success = true;
            string Message = string.Empty;
            try
            {
                // The second argument 0 is the same one passed by every per-invoice action in this
                // class.
                var Invoices = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user_id, 0);

                foreach (var invoice in Invoices)
                {
                    string message = string.Empty;
                    setApproval(invoice.INTERID, invoice.VCHRNMBR, user_id, "1", "1", ref message);
                    Message += message;
                }
            }
            catch (Exception ex)
            {
                Success = false;
                Message += ex.Message;
                Logger.Error(LoggerStrings.MSG18, ex);
            }

            var result = new { Success = Success, Message = Message };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Uses the same filter building as ApproveAll, then calls setApprovalAll with mode 2. A
        /// true return or an exception reports MSG18c.
        /// </summary>
        [HttpPost]
        public ActionResult UnmarkAll()
        {
            string user_id = Session["user"].ToString().Trim();
            string queryname = Request.Params.Get("query");
            string Filter = "";
            string CallNbr = Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0";
            ViewBag.caller = CallNbr;
            string Batch_Number = Request.Params.Get("slctBatch") != null ? Request.Params.Get("slctBatch").Trim() : "";
            string Batch_Source = Request.Params.Get("btchsource") != null ? Request.Params.Get("btchsource").Trim() : "";
            List<eDM_QueryInvoiceToApprove> EDMInvoiceToApprList = null;
            // As in ApproveAll, the filter stays empty unless a query name or a batch number is
            // posted.
            if (queryname.Trim() != "" || Batch_Number != "")
            {
                string filtername = string.Empty;
                List<eDMQueryDetails> EDMQueryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(q => q.QueryName.Trim() == queryname.Trim() && q.USERID.Trim() == user_id.Trim()).ToList();
                var queryheader = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                eDMQueryDetails filtro_firs = new eDMQueryDetails();
                filtro_firs.USERID = user_id.Trim();
                filtro_firs.FieldName = "Approver";
                filtro_firs.FromString = user_id.Trim();
                filtro_firs.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                filtro_firs.QueryType = mProveQuery.QueryTypeShort("String");
                filtro_firs.LinkOperation = mProveQuery.LinkOperationShort("AND");
                EDMQueryDetails.Add(filtro_firs);

                eDMQueryDetails orginit_filtro = new eDMQueryDetails();
                orginit_filtro.USERID = user_id.Trim();
                orginit_filtro.QueryType = mProveQuery.QueryTypeShort("(");
                eDMQueryDetails filtro = new eDMQueryDetails();
                filtro.USERID = user_id.Trim();
                filtro.FieldName = "Document_Status";
                filtro.FromString = "In Progress";
                filtro.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                filtro.QueryType = mProveQuery.QueryTypeShort("String");
                filtro.LinkOperation = mProveQuery.LinkOperationShort("AND");
                if (Batch_Number != "")
                {
                    eDMQueryDetails filtro2 = new eDMQueryDetails();
                    filtro2.USERID = user_id.Trim();
                    filtro2.FieldName = "Batch_Number";
                    filtro2.FromString = Batch_Number;
                    filtro2.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                    filtro2.QueryType = mProveQuery.QueryTypeShort("String");
                    filtro2.LinkOperation = mProveQuery.LinkOperationShort("AND");
                    EDMQueryDetails.Add(filtro2);

                    eDMQueryDetails filtro3 = new eDMQueryDetails();
                    filtro3.USERID = user_id.Trim();
                    filtro3.FieldName = "Batch_Source";
                    filtro3.FromString = Batch_Source;
                    filtro3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                    filtro3.QueryType = mProveQuery.QueryTypeShort("String");
                    filtro3.LinkOperation = mProveQuery.LinkOperationShort("AND");
                    EDMQueryDetails.Add(filtro3);
                }
                eDMQueryDetails backdhanged_filtro = new eDMQueryDetails();
                backdhanged_filtro.USERID = user_id.Trim();
                backdhanged_filtro.QueryType = mProveQuery.QueryTypeShort(")");
                backdhanged_filtro.QueryOperation = mProveQuery.QueryOperationShort("AND");

                EDMQueryDetails.Add(orginit_filtro);
                EDMQueryDetails.Add(filtro);
                EDMQueryDetails.Add(backdhanged_filtro);
                Filter = _queriesUnitOfWork.Analytics.GetWhereClause(EDMQueryDetails, ref filtername);
            }

            var Success = true;
            string Message = string.Empty;
            try
            {
                // A true return sets Success to false and Message to MSG18c; exceptions are also
                // logged with MSG18c.
                if (_invoiceUnitOfWork.InvoiceRepository.setApprovalAll(user_id, 2, Filter))
                {
                    Success = false;
                    Message = LoggerStrings.MSG18c;
                }
            }
            catch (Exception ex)
            {
                Success = false;
                Message += ex.Message;
                Logger.Error(LoggerStrings.MSG18c, ex);
            }
            var result = new { Success = Success, Message = Message };
            return Json(result , JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// For each pending invoice, setApproval is called twice, first with "1" and then with "2",
        /// each time with "0" as the fourth argument.
        /// </summary>
        [HttpPost]
        public ActionResult UnmarkAllOLD()
        {
            var user_id = (string)Session["user"];
            bool Success = true;
            string Message = string.Empty;
            try
            {
                var Invoices = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user_id, 0);

                foreach (var invoice in Invoices)
                {
                    string message = string.Empty;
                    // The same message variable is passed by ref to both calls, so the second call
                    // starts with whatever the first left in it. The text is appended to Message
                    // after each call.
                    setApproval(invoice.INTERID, invoice.VCHRNMBR, user_id, "1", "0", ref message);
                    Message += message;
                    setApproval(invoice.INTERID, invoice.VCHRNMBR, user_id, "2", "0", ref message);
                    Message += message;
                }
            }
            catch (Exception ex)
            {
                Success = false;
                Message += ex.Message;
                Logger.Error(LoggerStrings.MSG18c, ex);
            }

            var result = new { Success = Success, Message = Message };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Approves pending invoices in VCHRNMBR order, up to a limit of eDM_DefaultScreen times
        /// 10.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveFirst()
        {
            var user_id = (string)Session["user"];
            bool Success = true;
            string Message = string.Empty;
            try
            {
                InvoiceSetup setup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();
                // For example, eDM_DefaultScreen 2 gives maxrows 20.
                int maxrows = setup.eDM_DefaultScreen * 10;
                // rows starts at 1 and is incremented after each approval, so the loop breaks
                // right after the maxrows-th invoice; with maxrows 20, rows reaches 21 after the
                // 20th. With maxrows 0, the first invoice is still approved before the break.
                int rows = 1;
                // Ordering by VCHRNMBR means the capped subset is the first invoices in
                // voucher-number order.
                var Invoices = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user_id, 0).OrderBy(eDM_InvoicestoApprove_PM => eDM_InvoicestoApprove_PM.VCHRNMBR);
                foreach (var invoice in Invoices)
                {
                    string message = string.Empty;
                    setApproval(invoice.INTERID, invoice.VCHRNMBR, user_id, "1", "1", ref message);
                    Message += message;
                    rows++;
                    if (rows > maxrows)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop; invoices processed before it are not revisited, and
                // the messages gathered so far are kept.
                Success = false;
                Message += ex.Message;
                Logger.Error(LoggerStrings.MSG18, ex);
            }

            var result = new { Success = Success, Message = Message };
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
