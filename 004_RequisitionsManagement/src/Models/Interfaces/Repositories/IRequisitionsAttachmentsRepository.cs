/*
 * Declares the data-access contract for RequisitionsAttachment records. Attachments are reached by
 * their own guid, by requisition, or by requisition and line number. Each of those scopes has a
 * single-record form and an all-records form, alongside the shared generic query, insert, update,
 * delete and Save members.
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
    public interface IRequisitionsAttachmentsRepository
    {
         /// <summary>
         /// This overload sits beside GetByID(object). Because overloads are resolved at compile
         /// time, an argument statically typed as string binds here, and only an argument typed as
         /// object binds to the other overload.
         /// </summary>
         RequisitionsAttachment GetByID(string guid);
         /// <summary>
         /// The singular form returns one attachment. GetAllAttachmentsByRequisition is the one to
         /// call when a requisition may hold several.
         /// </summary>
         RequisitionsAttachment GetByRequisition(string req_id);
         IEnumerable<RequisitionsAttachment> GetAllAttachmentsByRequisition(string req_id);
         RequisitionsAttachment GetByRequisitionLine(string req_id, int line_no);
         IEnumerable<RequisitionsAttachment> GetAllAttachmentsByRequisitionLine(string req_id, int line_no);
         IEnumerable<RequisitionsAttachment> Get(
                Expression<Func<RequisitionsAttachment, bool>> filter = null,
                Func<IQueryable<RequisitionsAttachment>, IOrderedQueryable<RequisitionsAttachment>> orderBy = null,
                string includeProperties = ""
            );
         RequisitionsAttachment GetByID(object id);
         void Insert(RequisitionsAttachment entity);
         void Delete(RequisitionsAttachment entityToDelete);
         void Delete(object id);
         void Update(RequisitionsAttachment entityToUpdate);
         RequisitionsAttachment CreateInstance();
         void Save();
         RequisitionsAttachment First(Func<RequisitionsAttachment, bool> exp);
    }
}
