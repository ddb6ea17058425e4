/*
 * Keeps external comments for sales records in a LINQ to SQL data context, mirroring the
 * requisition comment repository with sales IDs. Comments are looked up singly, listed as a
 * projection ready for script output, counted, or inserted with the next free number for their
 * sale.
 */
using System;
using System.Linq;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Data.Linq;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class SalesExternalCommentsRepository : GenericSalesRepository<SalesExternalComment>, ISalesExternalCommentsRepository
    {
        public SalesExternalCommentsRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }
        public SalesExternalComment GetByKey(string salesID, int commentID)
        {
            // Only the argument is trimmed here, so the stored sales ID must match it exactly.
            return context.SalesExternalComments.Where(sal => sal.eDM_Sales_ID == salesID.Trim() && sal.CommentID == commentID).FirstOrDefault();
        }
        public object GetCommentsBySalId(string salesID)
        {
            // The projection is built lazily and runs only when enumerated; each note is escaped
            // with GetSafeJSString.
            return context.SalesExternalComments.Where(sal => sal.eDM_Sales_ID.Trim() == salesID.Trim()).Select(sal => new { CommentID = sal.CommentID, DateTimeEntered = sal.DateTimeEntered.ToString(), eDM_Sales_ID = sal.eDM_Sales_ID, Note = (sal.Note).GetSafeJSString(), USERID = sal.USERID });
        }
        public override void Insert(SalesExternalComment entity)
        {
            int newId;
            try
            {
                // The new ID is one above the highest CommentID for this sale, so IDs 3 and 4 give
                // 5.
                newId = context.SalesExternalComments.Where(comments => comments.eDM_Sales_ID.Trim() == entity.eDM_Sales_ID.Trim()).Select(comments => comments.CommentID).Max() + 1;
            }
            catch (Exception ex)
            {
                // An empty sale makes Max throw, so its first comment gets ID 1.
                Logger.Error("setting defualt", ex);
                newId = 1;
            }
            entity.CommentID = newId;
            base.Insert(entity);
        }

        public int GetCommentsCount(string salesID)
        {
            try
            {
                // Any failure while counting is logged and returned as 0.
                return context.SalesExternalComments.Where(sal => sal.eDM_Sales_ID.Trim() == salesID.Trim()).Count();
            }
            catch (Exception ex)
            {
                Logger.Error("setting defualt", ex);
                return 0;
            }
        }
    }
}
