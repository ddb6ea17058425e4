/*
 * Declares the expense line comments repository contract for ExpenseLineComments rows, keyed by
 * expense id, line and comment id. It has per-line comment list and count members and the shared
 * Get, CRUD, Save and First members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;
namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseLineCommentsRepository 
    {
        ExpenseLineComments GetByID(object id);
        ExpenseLineComments GetByKey(string expense_id,int expense_line,int comment_id);  
        object GetCommentsList(string expenseID, int expenseLn);
        /// <summary>
        /// GetCommentsCount returns object, not int as IExpenseCommentsRepository's count does, so
        /// callers must convert it.
        /// </summary>
        object GetCommentsCount(string expenseID, int expenseLn);
        void Insert(ExpenseLineComments entity);

        
        IEnumerable<ExpenseLineComments> Get(
            Expression<Func<ExpenseLineComments, bool>> filter = null,
            Func<IQueryable<ExpenseLineComments>, IOrderedQueryable<ExpenseLineComments>> orderBy = null,
            string includeProperties = "");
        void Delete(ExpenseLineComments entityToDelete);
        void Delete(object id);
        void Update(ExpenseLineComments entityToUpdate);
        ExpenseLineComments CreateInstance();
        void Save();
        ExpenseLineComments First(Func<ExpenseLineComments, bool> exp);

    }
}
