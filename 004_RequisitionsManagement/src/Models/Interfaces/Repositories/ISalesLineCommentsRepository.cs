/*
 * Declares the data-access contract for comments on individual sale lines. A comment is keyed by
 * sales ID, line number and comment ID. The contract lists or counts the comments for one line,
 * alongside the shared query, insert, update, delete and Save members.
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
    public interface ISalesLineCommentsRepository
    {
        SalesLineComments GetByID(object id);
        SalesLineComments GetByKey(string sales_id, int sales_line, int comment_id);
        object GetCommentsList(string salesid, int salesLn);
        /// <summary>
        /// Declared as object, not int as in the sale-level comment repositories, so callers must
        /// cast it to use it as a number.
        /// </summary>
        object GetCommentsCount(string salesid, int salesLn);
        void Insert(SalesLineComments entity);
        IEnumerable<SalesLineComments> Get(
                Expression<Func<SalesLineComments, bool>> filter = null,
                Func<IQueryable<SalesLineComments>, IOrderedQueryable<SalesLineComments>> orderBy = null,
                string includeProperties = ""
            );
         void Delete(SalesLineComments entityToDelete);
         void Delete(object id);
         void Update(SalesLineComments entityToUpdate);
         SalesLineComments CreateInstance();
         void Save();
         SalesLineComments First(Func<SalesLineComments, bool> exp);
    }
}
