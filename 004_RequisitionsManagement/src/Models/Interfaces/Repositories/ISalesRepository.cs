/*
 * Declares the data-access contract for Sale records. It covers lists of in-progress, saved and
 * approved sales for a user, SOP link listings, ID generation, copying, submitting, tax
 * calculation, readiness checks and exchange-rate lookup. The generic query, insert, update,
 * delete and Save members are included too. Several members come in entity and Direct forms, which
 * return eDM_sp_ result types instead of Sale.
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
    public interface ISalesRepository
    {
        Sale GetByID(object id);
        bool IsRequisitionDraft(string salid);
        /// <summary>
        /// Returns a string, which is the ID handed back for the copy.
        /// </summary>
        string CopySale(string salesid, string sopnumber, string userid);
        IEnumerable<Sale> GetSalesInProgress(string userid);
        IEnumerable<Sale> GetSavedSales(string userid);
        IEnumerable<Sale> GetApprovedSales(string userid);
        IEnumerable<eDM_sp_GetMyApprovedSalesResult> GetApprovedSalesDirect(string userid);
        IEnumerable<SalesSOPLink> GetSOPLinks();
        /// <summary>
        /// Declared as IEnumerable of object, so the element shape is not part of the contract.
        /// </summary>
        IEnumerable<object> GetDistinctSOPLinks();
        IEnumerable<eDM_sp_GetSOPLinksResult> GetSOPLinksCreator();
        /// <summary>
        /// Takes the user, so the next ID can depend on who asks.
        /// </summary>
        string GetNextID(string user);
        void Insert(Sale entity);
        void Update(Sale entityToUpdate);
        /// <summary>
        /// Takes a sales ID string, not a Sale entity, and returns void, so success cannot be read
        /// from the return value.
        /// </summary>
        void Submit(string salesid);
        void CalculateTaxes(string salesid);
        IEnumerable<eDM_sp_GetCustomerDeliverySitesResult> getdeliverySites(string cmp, string cust);
        bool IsSaleReadyToProcess(string salesid);
        void preEmaildelete(string user);
        /// <summary>
        /// The date is passed as a string, so the caller controls its format.
        /// </summary>
        eDM_sp_GetCurrentExchangeRateSalesResult validXchRate(string comp, string date, string curr);
        IEnumerable<Sale> Get(
                Expression<Func<Sale, bool>> filter = null,
                Func<IQueryable<Sale>, IOrderedQueryable<Sale>> orderBy = null,
                string includeProperties = ""
            );
         void Delete(Sale entityToDelete);
         void Delete(object id);
         Sale CreateInstance();
         void Save();
         Sale First(Func<Sale, bool> exp);
    }
}
