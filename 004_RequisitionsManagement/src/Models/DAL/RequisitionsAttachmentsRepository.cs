/*
 * Finds requisition attachments by GUID, or by requisition id and line number; line number 0
 * selects the requisition's own header attachments. Requisition ids are trimmed on both sides
 * before they are compared. The list queries load their rows with ToList, and the single-row
 * lookups take the first of those rows or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Files attached to requisitions. A header attachment has line 0, a line attachment the
    /// line's ORD.
    /// </summary>
    public class RequisitionsAttachmentsRepository : GenericRepository<RequisitionsAttachment>, IRequisitionsAttachmentsRepository
    {
        public RequisitionsAttachmentsRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public RequisitionsAttachment GetByID(string guid)
        {
            // The text is trimmed before parsing, so a GUID with surrounding blanks still parses;
            // text that is not a GUID makes the Guid constructor throw.
            var fileGuid = new Guid(guid.Trim());
            return context.RequisitionsAttachments.Where(att => att.FILEGUID == fileGuid).FirstOrDefault();
        }

        public override RequisitionsAttachment GetByID(object id)
        {
            // The key is turned into text, so either a Guid or its string form reaches the string
            // overload.
            return GetByID(id.ToString());
        }

        public RequisitionsAttachment GetByRequisition(string req_id)
        {
            // Only rows with ORD 0 qualify, so a requisition that has only line attachments
            // returns null here.
            return GetAllAttachmentsByRequisition(req_id).FirstOrDefault();
        }

        public IEnumerable<RequisitionsAttachment> GetAllAttachmentsByRequisition(string req_id)
        {
            return context.RequisitionsAttachments.Where(att => att.eDM_Requisition_ID.Trim() == req_id.Trim() && att.ORD == 0).ToList();
        }

        public RequisitionsAttachment GetByRequisitionLine(string req_id, int line_no)
        {
            // Passing line_no 0 returns the same row that GetByRequisition returns.
            return GetAllAttachmentsByRequisitionLine(req_id, line_no).FirstOrDefault();
        }

        public IEnumerable<RequisitionsAttachment> GetAllAttachmentsByRequisitionLine(string req_id, int line_no)
        {
            return context.RequisitionsAttachments.Where(att => att.eDM_Requisition_ID.Trim() == req_id.Trim() && att.ORD == line_no).ToList();
        }
    }
}
