/*
 * Bundles the expense repositories behind one object with a single Save and Dispose. These cover
 * headers, lines, approvals, favourites, types, customers, comments, line comments, attachments
 * and setup. Dispose is a plain member here rather than coming from IDisposable.
 */
namespace RequisitionsManagement.Models.Interfaces.UnitOfWork
{
    using RequisitionsManagement.Models.Interfaces.Repositories;

    public interface IExpenseUnitOfWork
    {
       
        IExpenseRepository ExpenseRepository { get; }
        IExpenseLineRepository ExpenseLineRepository { get; }
        IExpenseApprovalsRepository ExpenseApprovalsRepository { get; }
        IExpenseFavouriteItemRepository ExpenseFavouriteItemRepository { get; }
        IExpenseTypesRepository ExpenseTypesRepository { get; }
        ICustomerRepository CustomerRepository { get; }
        IExpenseCommentsRepository ExpenseCommentsRepository { get; }
        IExpenseLineCommentsRepository ExpenseLineCommentsRepository { get; }
        IExpensesAttachmentsRepository ExpensesAttachmentsRepository { get; }
        IExpenseSetupRepository ExpenseSetupRepository { get; }
        IExpenseUserSetupRepository ExpenseUserSetupRepository { get; }

        /// <summary>
        /// Save is declared once for the whole group rather than on each repository.
        /// </summary>
        void Save();
        void Dispose();

    }
}
