/*
 * Declares the contract for requisition lines: loading the lines of one requisition, keyed and
 * generic reads, insert, update and delete, and insert and delete of line comments. It also
 * exposes tax helpers: per-line tax calculation, VAT value lookup, an account number lookup by
 * index, an enhanced VAT check per interid, and a tax schedule check per requisition.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
using System.Transactions;
#endregion

using RequisitionsManagement.Models.DAL;
using System.Data.Entity.Validation;
using RequisitionsManagement.Common;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionLineRepository
    {
        IEnumerable<RequisitionLine> GetRequisitionLines(String requisitionid);
        RequisitionLine GetByID(Object id);
        void Insert(RequisitionLine entity);

        void CalculateTaxes(RequisitionLine rqline);
        void Delete(RequisitionLine entityToDelete);
        void Update(RequisitionLine entityToUpdate);

        void InsertComment(RequisitionLineComments comment);
        void DeleteComment(RequisitionLineComments comment);

        /// <summary>
        /// Inputs come by value, and six results return through ref parameters: VAT and original
        /// VAT, budget and original budget amounts, and tax schedule and detail strings. Each ref
        /// variable must be definitely assigned before the call, as C# requires for ref.
        /// </summary>
        void GetVatValues(String sInterid, String sVendor, String sAcctNumbr, String sItem, Decimal? dNetAmnt,
            Decimal? dOrigNet, String sCurr, DateTime dtDate, ref Decimal? dVatAmnt, ref Decimal? dOrigVat, 
              ref Decimal? dBudgetAmt, ref Decimal? dOrigBud, ref String sTSched, ref String sTDetail);

        /// <summary>
        /// iIndex is nullable, so a caller can pass an unset index.
        /// </summary>
        String GetAccountNumberFromIndex(String sInterid, Int32? iIndex);

        bool CheckForEnhancedVAT(String sInterID);

        /// <summary>
        /// Works at requisition level, taking a requisition ID rather than a line.
        /// </summary>
        bool checkTaxSchedules(string reqID);

        IEnumerable<RequisitionLine> Get(Expression<Func<RequisitionLine, bool>> filter = null, Func<IQueryable<RequisitionLine>, IOrderedQueryable<RequisitionLine>> orderBy = null, string includeProperties = "");
        void Delete(Object id);
        RequisitionLine CreateInstance();
        void Save();
        RequisitionLine First(Func<RequisitionLine, bool> exp);
    }
}
