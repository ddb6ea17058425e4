/*
 * Reads invoice history records through a data context that is passed to the base repository and
 * also kept in this class's own field. One method loads every history row at once, another finds a
 * single record by voucher number, and a third projects a per-user query view into history
 * objects.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Overrides the base GetByID so that the lookup key is the trimmed voucher number rather than
    /// the ID column.
    /// </summary>
    public class InvoiceHistoryRepository : GenericInvoiceRepository<InvoiceHistory>,
        IInvoiceHistoryRepository
    {
        public InvoiceHistoryRepository(InvoiceDataModelDataContext context, ILoggingService logger) : base(context, logger)
        {
            // The queries below read through this field.
            this.context = context;
        }

        /// <summary>
        /// ToList runs the query at once and returns an in-memory snapshot of the whole table,
        /// unlike the deferred per-user query.
        /// </summary>
        public IEnumerable<InvoiceHistory> GetInvoices() => context.InvoiceHistories.ToList();

        /// <summary>
        /// Both sides are trimmed, so an id of "V100 " matches a stored "  V100". A null id throws
        /// on ToString. No match returns null, and duplicate voucher numbers return whichever row
        /// comes first.
        /// </summary>
        public override InvoiceHistory GetByID(object id) =>
           context.InvoiceHistories.FirstOrDefault(inv => inv.VCHRNMBR.Trim() == id.ToString().Trim());

        /// <summary>
        /// The query is deferred. It runs each time the result is enumerated, and only matches
        /// USERID exactly against the trimmed user, so a null user throws. Each nullable source
        /// column cast to decimal, short, DateTime or byte throws when a row holds null, except
        /// eDM_Approval_Date, which reads 1900-01-01 when empty.
        /// </summary>
        [SessionExpireFilterAttribute]
        public IEnumerable<InvoiceHistory> GetMyHistoryInvoices(string user) =>
           context.InvoiceHistoryQueries.Where(c => c.USERID == user.Trim()).Select(c => new InvoiceHistory
           {
              ID = c.ID,
              VCHRNMBR = c.VCHRNMBR,
              DOCNUMBR = c.DOCNUMBR,
              VENDORID = c.VENDORID,
              VENDNAME = c.VENDNAME,
              DOCAMNT = (decimal)c.DOCAMNT,
              DOCDATE = c.DOCDATE,
              DUEDATE = c.DUEDATE,
              GL_Code = c.GL_Code,
              GL_Desc = c.GL_Desc,
              MtchPO = c.MtchPO,
              TRXDSCRN = c.TRXDSCRN,
              PORDNMBR = c.PORDNMBR,
              CURNCYID = c.CURNCYID,
              DocumentType = c.DocumentType,
              INTERID = c.INTERID,
              Company = c.Company,
              USERID = c.USERID,
              Status = c.Status,
              eDM_Image_Exists = c.eDM_Image_Exists,
              eDM_Document_Path = c.eDM_Document_Path,
              SERIES = (short)c.SERIES,
              CommentAdded = (short)c.CommentAdded,
              eDM_List_ID = c.eDM_List_ID,
              eDM_List_Order = (short)c.eDM_List_Order,
              NOTEINDX = c.NOTEINDX,
              BACHNUMB = c.BACHNUMB,
              ORDOCAMT = (decimal)c.ORDOCAMT,
              XCHGRATE = (decimal)c.XCHGRATE,
              DOCTYPE = (short)c.DOCTYPE,
              POSTEDDT = c.POSTEDDT,
              PTDUSRID = c.PTDUSRID,
              eDM_Approval_Date = c.eDM_Approval_Date ?? new DateTime(1900, 1, 1),
              eDM_List_Type_DDL = (short)c.eDM_List_Type_DDL,
              eDM_Count_Series = c.eDM_Count_Series,
              eDMBrSort = c.eDMBrSort,
              eDM_Message_Sent = (short)c.eDM_Message_Sent,
              eDM_Received_Date = (DateTime)c.eDM_Received_Date,
              paid = (byte)c.paid
           });


    }

}
