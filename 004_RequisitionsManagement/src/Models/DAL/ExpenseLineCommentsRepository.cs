using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Comments on one line of an expense, numbered within the expense and line.
    /// </summary>
    public class ExpenseLineCommentsRepository : GenericExpenseRepository<ExpenseLineComments>, IExpenseLineCommentsRepository
    {
        public ExpenseLineCommentsRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public ExpenseLineComments GetByKey(string expense_id, int expense_line, int comment_id)
        {
            return context.ExpenseLineComments.Where(com => com.eDM_Expense_ID.Trim() == expense_id.Trim() && com.ORD == expense_line && com.CommentID == comment_id).FirstOrDefault();
        }

        /// <summary>
        /// The comments in the same shape as the expense's own comments, the note escaped for script.
        /// </summary>
        public object GetCommentsList(string expenseID, int expenseLn)
        {
            return context.ExpenseLineComments.Where(com => com.eDM_Expense_ID.Trim() == expenseID.Trim() && com.ORD == expenseLn).Select(com => new { CommentID = com.CommentID, DateTimeEntered = com.DateTimeEntered.ToString(), eDM_Expense_ID = com.eDM_Expense_ID, Note = (com.eDM_Req_Comment).GetSafeJSString(), USERID = com.USERID });
        }

        public object GetCommentsCount(string expenseID, int expenseLn)
        {
            return context.ExpenseLineComments.Where(com => com.eDM_Expense_ID.Trim() == expenseID.Trim() && com.ORD == expenseLn).Count();
        }

        /// <summary>
        /// Numbers the comment one past the highest of its line; the first comment of a line gets 1.
        /// </summary>
        public override void Insert(ExpenseLineComments entity)
        {
            int? maxId = context.ExpenseLineComments.Where(com => com.eDM_Expense_ID.Trim() == entity.eDM_Expense_ID.Trim() && com.ORD == entity.ORD).Max(com => (int?)com.CommentID);
            entity.CommentID = (maxId ?? 0) + 1;
            base.Insert(entity);
        }
    }
}
