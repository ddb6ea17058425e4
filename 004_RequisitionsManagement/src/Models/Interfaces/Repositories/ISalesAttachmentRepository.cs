/*
 * Declares the data-access contract for SalesAttachment records, reached by guid, by sale, or by
 * sale and line number. Each scope comes in single and all forms, next to the shared query,
 * insert, update, delete and Save members.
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
    public interface ISalesAttachmentRepository
    {
         /// <summary>
         /// Overload resolution is done at compile time. A string-typed guid binds here, while an
         /// argument typed as object goes to GetByID(object).
         /// </summary>
         SalesAttachment GetByID(string guid);
         SalesAttachment GetBySale(string sal_id);
         /// <summary>
         /// Use this rather than GetBySale when a sale can hold more than one attachment, because
         /// GetBySale yields a single record.
         /// </summary>
         IEnumerable<SalesAttachment> GetAllAttachmentsBySale(string sal_id);
         SalesAttachment GetBySalesLine(string sal_id, int line_no);
         IEnumerable<SalesAttachment> GetAllAttachmentsBySalesLine(string sal_id, int line_no);
         IEnumerable<SalesAttachment> Get(
                Expression<Func<SalesAttachment, bool>> filter = null,
                Func<IQueryable<SalesAttachment>, IOrderedQueryable<SalesAttachment>> orderBy = null,
                string includeProperties = ""
            );
         SalesAttachment GetByID(object id);
         void Insert(SalesAttachment entity);
         void Delete(SalesAttachment entityToDelete);
         void Delete(object id);
         void Update(SalesAttachment entityToUpdate);
         SalesAttachment CreateInstance();
         void Save();
         SalesAttachment First(Func<SalesAttachment, bool> exp);
    }
}
