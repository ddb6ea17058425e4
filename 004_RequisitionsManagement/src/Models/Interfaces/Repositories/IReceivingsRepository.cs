/*
 * Declares the contract for purchase-order receiving. It covers listing a user's receivings,
 * submitting them, voiding an order, copying a requisition for amendment, checking receivings
 * against a PO, and reading and saving links between cancelled PO lines and receipt lines. Generic
 * query, lookup, insert, update, delete, save and First members cover Receivings entities.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IReceivingsRepository
    {

        IEnumerable<eDM_sp_GetReceivingsSelectionResult> GetMyReceivings(string user);

        /// <summary>
        /// Takes only the user and no list of receivings, so the user alone identifies what is
        /// submitted.
        /// </summary>
        IEnumerable<eDM_sp_ReceivePOPTransactionResult> SubmitReceivings(string user);


        IEnumerable<eDM_sp_VoidPOPTransactionResult> voidOrder(string user, string poNumber);

        /// <summary>
        /// Returns a string; IRequisitionRepository.CopyRequisition takes the same three
        /// parameters.
        /// </summary>
        string AmendCopyRequisition(string requisitionid, string ponumber, string userid);


        IEnumerable<eDM_sp_CheckReceivingsResult> validatetoMatch(string ponumber, string interid);




        IEnumerable<Receivings> Get(Expression<Func<Receivings, bool>> filter = null, Func<IQueryable<Receivings>, IOrderedQueryable<Receivings>> orderBy = null, string includeProperties = "");
        Receivings GetByID(Object id);
        void Insert(Receivings entity);
        void Delete(Receivings entityToDelete);
        void Delete(Object id);
        void Update(Receivings entityToUpdate);
        Receivings CreateInstance();
        void Save();
        Receivings First(Func<Receivings, bool> exp);
        IEnumerable<eDM_Cancel_PO_Link> getCancelPOLink(String id, String interid);
        /// <summary>
        /// Links one PO line, given by id and line_no, to one receipt line, given by rcptid and
        /// rcpt_line, within interid; getCancelPOLink reads links back by id and interid.
        /// </summary>
        void saveCancelPO(string id, Int32 line_no, string rcptid, Int32 rcpt_line, string interid);
    }
}
