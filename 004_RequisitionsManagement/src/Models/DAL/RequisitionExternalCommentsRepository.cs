/*
 * Stores and reads external comments for requisitions through a LINQ to SQL data context, matching
 * requisition IDs with surrounding spaces trimmed. Insert numbers each new comment within its
 * requisition, then hands it to the base repository.
 */
using System;
using System.Linq;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Data.Linq;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionExternalCommentsRepository : GenericRepository<RequisitionExternalComment>, IRequisitionExternalCommentsRepository
    {
        public RequisitionExternalCommentsRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }
        /// <summary>
        /// Only the argument is trimmed here, so the stored requisition ID must match it with no
        /// padding.
        /// </summary>
        public RequisitionExternalComment GetByKey(string requisitionID, int commentID)
        {
            return context.RequisitionExternalComments.Where(req => req.eDM_Requisition_ID == requisitionID.Trim() && req.CommentID == commentID).FirstOrDefault();
        }
        public object GetCommentsByReqId(string requisitionID)
        {
            // The query is deferred and runs only when the caller enumerates it; notes pass
            // through GetSafeJSString and dates become strings.
            return context.RequisitionExternalComments.Where(req => req.eDM_Requisition_ID.Trim() == requisitionID.Trim()).Select(req => new { CommentID = req.CommentID, DateTimeEntered = req.DateTimeEntered.ToString(), eDM_Requisition_ID = req.eDM_Requisition_ID, Note = (req.Note).GetSafeJSString(), USERID = req.USERID });
        }
        public override void Insert(RequisitionExternalComment entity)
        {
            int newId;
            try
            {
                // CommentIDs are numbered per requisition: with existing IDs 1, 2 and 5, the new
                // comment gets 6.
                newId = context.RequisitionExternalComments.Where(comments => comments.eDM_Requisition_ID.Trim() == entity.eDM_Requisition_ID.Trim()).Select(comments => comments.CommentID).Max() + 1;
            }
            catch (Exception ex)
            {
                // If the query throws, as Max does when the requisition has no comments yet,
                // numbering starts at 1.
                Logger.Error("Setting default", ex);
                newId = 1;
            }
            entity.CommentID = newId;
            base.Insert(entity);           
        }
        public int GetCommentsCount(string requisitionID)
        {
            try
            {
                // Any query failure is logged and reported as zero comments.
                return context.RequisitionExternalComments.Where(req => req.eDM_Requisition_ID.Trim() == requisitionID.Trim()).Count();
            }
            catch (Exception ex)
            {
                Logger.Error("setting defualt", ex);
                return 0;
            }
        }
    }
}
