using System;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Comments on one line of a sale, numbered within the sale and line.
    /// </summary>
    public class SalesLineCommentsRepository : GenericSalesRepository<SalesLineComments>, ISalesLineCommentsRepository
    {
        public SalesLineCommentsRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public SalesLineComments GetByKey(string sales_id, int sales_line, int comment_id)
        {
            return context.SalesLineComments.Where(com => com.eDM_Sales_ID.Trim() == sales_id.Trim() && com.ORD == sales_line && com.CommentID == comment_id).FirstOrDefault();
        }

        /// <summary>
        /// The comments in the same shape as the sale's own comments, the note escaped for script.
        /// </summary>
        public object GetCommentsList(string salesid, int salesLn)
        {
            return context.SalesLineComments.Where(com => com.eDM_Sales_ID.Trim() == salesid.Trim() && com.ORD == salesLn).Select(com => new { CommentID = com.CommentID, DateTimeEntered = com.DateTimeEntered.ToString(), eDM_Sales_ID = com.eDM_Sales_ID, Note = (com.eDM_Sal_Comment).GetSafeJSString(), USERID = com.USERID });
        }

        public object GetCommentsCount(string salesid, int salesLn)
        {
            return context.SalesLineComments.Where(com => com.eDM_Sales_ID.Trim() == salesid.Trim() && com.ORD == salesLn).Count();
        }

        /// <summary>
        /// Numbers the comment one past the highest of its line; the first comment of a line gets 1.
        /// </summary>
        public override void Insert(SalesLineComments entity)
        {
            int? maxId = context.SalesLineComments.Where(com => com.eDM_Sales_ID.Trim() == entity.eDM_Sales_ID.Trim() && com.ORD == entity.ORD).Max(com => (int?)com.CommentID);
            entity.CommentID = (maxId ?? 0) + 1;
            base.Insert(entity);
        }
    }
}
