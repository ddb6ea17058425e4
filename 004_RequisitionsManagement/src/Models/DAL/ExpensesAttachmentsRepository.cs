using System;
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Files attached to an expense (line number 0) or to one of its lines.
    /// </summary>
    public class ExpensesAttachmentsRepository : GenericExpenseRepository<ExpensesAttachment>, IExpensesAttachmentsRepository
    {
        public ExpensesAttachmentsRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The guid is given as text; text that is not a guid throws FormatException.
        /// </summary>
        public ExpensesAttachment GetByID(string guid)
        {
            // The Guid constructor reads the text before the query runs, so a null argument throws
            // ArgumentNullException here.
            Guid fileguid = new Guid(guid);
            return context.ExpensesAttachments.Where(att => att.FILEGUID == fileguid).FirstOrDefault();
        }

        public ExpensesAttachment GetByExpense(string exp_id)
        {
            // Only one row comes back even when the expense has several attachments.
            return GetByExpenseLine(exp_id, 0);
        }

        public IEnumerable<ExpensesAttachment> GetAllAttachmentsByExpense(string exp_id)
        {
            return GetAllAttachmentsByExpenseLine(exp_id, 0);
        }

        public ExpensesAttachment GetByExpenseLine(string exp_id, int line_no)
        {
            // No order is given, so which of several matching rows FirstOrDefault returns is not
            // fixed; null when none match.
            return context.ExpensesAttachments.Where(att => att.eDM_Expense_ID.Trim() == exp_id.Trim() && att.ORD == line_no).FirstOrDefault();
        }

        public IEnumerable<ExpensesAttachment> GetAllAttachmentsByExpenseLine(string exp_id, int line_no)
        {
            // Ids are trimmed on both sides; an empty list, not null, comes back when nothing
            // matches.
            return context.ExpensesAttachments.Where(att => att.eDM_Expense_ID.Trim() == exp_id.Trim() && att.ORD == line_no).ToList();
        }
    }
}
