using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Comments on an expense, numbered within the expense, and its audit trail.
    /// </summary>
    public class ExpenseCommentsRepository : GenericExpenseRepository<ExpenseComment>, IExpenseCommentsRepository
    {
        public ExpenseCommentsRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public ExpenseComment GetByKey(string expenseID, int commentID)
        {
            return context.ExpenseComments.Where(com => com.eDM_Expense_ID.Trim() == expenseID.Trim() && com.CommentID == commentID).FirstOrDefault();
        }

        /// <summary>
        /// The comments as the comment list shows them, the note escaped for script.
        /// </summary>
        public object GetCommentsByReqId(string expenseID)
        {
            return context.ExpenseComments.Where(com => com.eDM_Expense_ID.Trim() == expenseID.Trim()).Select(com => new { CommentID = com.CommentID, DateTimeEntered = com.DateTimeEntered.ToString(), eDM_Expense_ID = com.eDM_Expense_ID, Note = (com.Note).GetSafeJSString(), USERID = com.USERID });
        }

        public int GetCommentsCount(string expenseID)
        {
            return context.ExpenseComments.Where(com => com.eDM_Expense_ID.Trim() == expenseID.Trim()).Count();
        }

        /// <summary>
        /// Writes a line of the expense's audit trail through its procedure, at once.
        /// </summary>
        public int InsertAuditTrail(string expenseID, string note, string userid)
        {
            return context.eDM_sp_InsertAuditTrailExp(expenseID, note, userid);
        }

        /// <summary>
        /// Numbers the comment one past the highest of its expense; the first comment gets 1.
        /// </summary>
        public override void Insert(ExpenseComment entity)
        {
            int? maxId = context.ExpenseComments.Where(com => com.eDM_Expense_ID.Trim() == entity.eDM_Expense_ID.Trim()).Max(com => (int?)com.CommentID);
            entity.CommentID = (maxId ?? 0) + 1;
            base.Insert(entity);
        }
    }
}
