/*
 * Declares the data-access contract for StoredEmailsSQLmail records. It includes the shared query,
 * lookup, insert, update, delete and Save members. It has no CreateInstance factory, and it adds
 * an All method that returns every record.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ISQLmailRepository
    {
        IEnumerable<StoredEmailsSQLmail> Get(
                Expression<Func<StoredEmailsSQLmail, bool>> filter = null,
                Func<IQueryable<StoredEmailsSQLmail>, IOrderedQueryable<StoredEmailsSQLmail>> orderBy = null,
                string includeProperties = ""
            );
         StoredEmailsSQLmail GetByID(object id);
         void Insert(StoredEmailsSQLmail entity);
         void Delete(StoredEmailsSQLmail entityToDelete);
         void Delete(object id);
         void Update(StoredEmailsSQLmail entityToUpdate);
         /// <summary>
         /// Returns List rather than IEnumerable, so callers get an indexable list with a known
         /// Count, unlike the sequence that Get returns.
         /// </summary>
         List<StoredEmailsSQLmail> All();
         void Save();
         StoredEmailsSQLmail First(Func<StoredEmailsSQLmail, bool> exp);
    }
}
