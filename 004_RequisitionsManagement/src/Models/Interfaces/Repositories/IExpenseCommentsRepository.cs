/*
 * Declares the expense comments repository contract for ExpenseComment rows, keyed by expense id
 * and comment id. It has a keyed lookup, an untyped comment list and an int count per expense, and
 * an audit-trail insert that returns an int. The shared Get, CRUD, Save and First members complete
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseCommentsRepository
   
    {
        ExpenseComment GetByKey(string expenseID, int commentID);
        object GetCommentsByReqId(string expenseID);
        void Insert(ExpenseComment entity);

        int GetCommentsCount(string expenseID);

        int InsertAuditTrail(string expenseID, string note, string userid);

        IEnumerable<ExpenseComment> Get(
            Expression<Func<ExpenseComment, bool>> filter = null,
            Func<IQueryable<ExpenseComment>, IOrderedQueryable<ExpenseComment>> orderBy = null,
            string includeProperties = "");
        ExpenseComment GetByID(object id);
        void Delete(ExpenseComment entityToDelete);
        void Delete(object id);
        void Update(ExpenseComment entityToUpdate);
        ExpenseComment CreateInstance();
        void Save();
        ExpenseComment First(Func<ExpenseComment, bool> exp);

    }
}
