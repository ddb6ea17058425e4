/*
 * Declares read access to InvoiceHistory: every invoice, one by key, or a user's own history. The
 * usual generic query-and-persist members follow.
 */
using RequisitionsManagement.Models.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IInvoiceHistoryRepository
    {
        IEnumerable<InvoiceHistory> GetInvoices();
        InvoiceHistory GetByID(object id);
        /// <summary>
        /// Filters by user string only. The generic Get accepts an arbitrary expression filter.
        /// </summary>
        IEnumerable<InvoiceHistory> GetMyHistoryInvoices(string user);

        #region "GenericMethods"

        IEnumerable<InvoiceHistory> Get(
           Expression<Func<InvoiceHistory, bool>> filter = null,
           Func<IQueryable<InvoiceHistory>, IOrderedQueryable<InvoiceHistory>> orderBy = null,
           string includeProperties = "");
        void Insert(InvoiceHistory entity);
        void Delete(InvoiceHistory entityToDelete);
        void Delete(object id);
        void Update(InvoiceHistory entityToUpdate);

        InvoiceHistory CreateInstance();
        void Save();

        InvoiceHistory First(Func<InvoiceHistory, bool> exp);

        #endregion
    }
}
