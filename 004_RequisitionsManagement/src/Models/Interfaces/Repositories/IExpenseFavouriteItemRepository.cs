/*
 * Declares the favourite item repository contract for ExpenseFavouriteItem rows, keyed by company,
 * user, doctype and item. It adds a list lookup by company, user and item type, plus the shared
 * Get, CRUD, Save and First members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseFavouriteItemRepository  
    {
        ExpenseFavouriteItem GetByKey(string company, string userid, int doctype, string item);
        /// <summary>
        /// This lookup takes an int itemtype and no item, while GetByKey takes an int doctype and a
        /// specific item.
        /// </summary>
        IEnumerable<ExpenseFavouriteItem> GetByCompanyByUserByType(string company, string userid, int itemtype);
        IEnumerable<ExpenseFavouriteItem> Get(
            Expression<Func<ExpenseFavouriteItem, bool>> filter = null,
            Func<IQueryable<ExpenseFavouriteItem>, IOrderedQueryable<ExpenseFavouriteItem>> orderBy = null,
            string includeProperties = ""
            );

        ExpenseFavouriteItem GetByID(object id);
        void Insert(ExpenseFavouriteItem entity);
        
        void Delete(ExpenseFavouriteItem entityToDelete);
        void Delete(object id);
        void Update(ExpenseFavouriteItem entityToUpdate);
        ExpenseFavouriteItem CreateInstance();
        void Save();
        ExpenseFavouriteItem First(Func<ExpenseFavouriteItem, bool> exp);
    }
}
