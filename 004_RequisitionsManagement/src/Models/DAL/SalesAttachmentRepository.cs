/*
 * Looks up the files attached to sales in the sales context, either by a file guid or by a sale id
 * and line number. Line number 0 stands for the sale itself, so the sale-level methods just pass 0
 * to the line methods. Every id comparison trims both sides, so padded values still match. Single
 * lookups give the first match or null, and list lookups run the query at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Files attached to a sale (line number 0) or to one of its lines.
    /// </summary>
    public class SalesAttachmentRepository : GenericSalesRepository<SalesAttachment>, ISalesAttachmentRepository
    {
        public SalesAttachmentRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The guid is given as text; text that is not a guid throws FormatException.
        /// </summary>
        public SalesAttachment GetByID(string guid)
        {
            Guid fileguid = new Guid(guid);
            return context.SalesAttachments.Where(att => att.FILEGUID == fileguid).FirstOrDefault();
        }

        public SalesAttachment GetBySale(string sal_id)
        {
            return GetBySalesLine(sal_id, 0);
        }

        public IEnumerable<SalesAttachment> GetAllAttachmentsBySale(string sal_id)
        {
            return GetAllAttachmentsBySalesLine(sal_id, 0);
        }

        public SalesAttachment GetBySalesLine(string sal_id, int line_no)
        {
            // If one line has several files, which one comes back is not fixed, because the query
            // has no ordering.
            return context.SalesAttachments.Where(att => att.eDM_Sales_ID.Trim() == sal_id.Trim() && att.ORD == line_no).FirstOrDefault();
        }

        public IEnumerable<SalesAttachment> GetAllAttachmentsBySalesLine(string sal_id, int line_no)
        {
            // ToList runs the query now, so callers get a fixed list rather than a query that runs
            // again on each enumeration.
            return context.SalesAttachments.Where(att => att.eDM_Sales_ID.Trim() == sal_id.Trim() && att.ORD == line_no).ToList();
        }
    }
}
