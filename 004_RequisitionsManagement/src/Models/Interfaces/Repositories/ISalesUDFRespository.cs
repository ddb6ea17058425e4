/*
 * Declares the data-access contract for SaleUDF records. It covers user-defined labels and lists
 * per company, a lookup check for a given line, sales territories per company, and the shared
 * query, insert, update, delete and Save members. GetByID is overloaded for object and string
 * keys.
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
    public interface ISalesUDFRespository
    {
         SaleUDF GetByID(object id);
         /// <summary>
         /// Overloads are chosen at compile time. A string argument binds here, and an argument
         /// typed as object binds to GetByID(object).
         /// </summary>
         SaleUDF GetByID(string guid);        
         IEnumerable<eDM_sp_GetSalesUserDefLabelsResult> GetUserDefLabels(string company);
         IEnumerable<eDM_sp_GetSalesUserDefListResult> GetUserDefLists(string company);
         /// <summary>
         /// The answer is per company and int line, so the same line number can give different
         /// results in another company.
         /// </summary>
         bool isLookup(string company, int line);
         IEnumerable<eDM_sp_GetSalesTerritoriesResult> GetSalesTerr(string company);
         IEnumerable<SaleUDF> Get(
                Expression<Func<SaleUDF, bool>> filter = null,
                Func<IQueryable<SaleUDF>, IOrderedQueryable<SaleUDF>> orderBy = null,
                string includeProperties = ""
            );
         void Insert(SaleUDF entity);
         void Delete(SaleUDF entityToDelete);
         void Delete(object id);
         void Update(SaleUDF entityToUpdate);
         SaleUDF CreateInstance();
         void Save();
         SaleUDF First(Func<SaleUDF, bool> exp);
    }
}
