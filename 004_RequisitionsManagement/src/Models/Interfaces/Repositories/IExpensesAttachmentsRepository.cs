/*
 * Declares lookups of expense attachments by GUID, by expense and by expense line, in single and
 * list forms, plus the generic query-and-persist members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpensesAttachmentsRepository
    {
        /// <summary>
        /// Overloads GetByID(object): a string argument binds here, and an argument of any other
        /// type goes to the object overload.
        /// </summary>
        ExpensesAttachment GetByID(string guid);
        ExpensesAttachment GetByExpense(string exp_id);
        IEnumerable<ExpensesAttachment>GetAllAttachmentsByExpense(string exp_id);
        /// <summary>
        /// The singular GetByExpense and GetByExpenseLine each return one attachment, while the
        /// GetAll forms return a sequence. The line variants also take an int line number.
        /// </summary>
        ExpensesAttachment GetByExpenseLine(string exp_id, int line_no);
        IEnumerable<ExpensesAttachment> GetAllAttachmentsByExpenseLine(string exp_id, int line_no);
        #region "GenericMethods"

        IEnumerable<ExpensesAttachment> Get(
       Expression<Func<ExpensesAttachment, bool>> filter = null,
       Func<IQueryable<ExpensesAttachment>, IOrderedQueryable<ExpensesAttachment>> orderBy = null,
       string includeProperties = "");
        ExpensesAttachment GetByID(object id);
        void Insert(ExpensesAttachment entity);
        void Delete(ExpensesAttachment entityToDelete);
        void Delete(object id);
        void Update(ExpensesAttachment entityToUpdate);

        ExpensesAttachment CreateInstance();
        void Save();

        ExpensesAttachment First(Func<ExpensesAttachment, bool> exp);

        #endregion
    }
}
