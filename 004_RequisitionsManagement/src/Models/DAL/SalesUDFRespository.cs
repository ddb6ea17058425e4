using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The user-defined fields of a sale, one row per sale, with the company's labels, lists and
    /// sales territories.
    /// </summary>
    public class SalesUDFRespository : GenericSalesRepository<SaleUDF>, ISalesUDFRespository
    {
        public SalesUDFRespository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The row of the given sale id, or null when the sale has none yet.
        /// </summary>
        public SaleUDF GetByID(string guid)
        {
            return context.SaleUDFs.Where(udf => udf.eDM_Sales_ID.Trim() == guid.Trim()).FirstOrDefault();
        }

        public IEnumerable<eDM_sp_GetSalesUserDefLabelsResult> GetUserDefLabels(string company)
        {
            return context.eDM_sp_GetSalesUserDefLabels(company).ToList();
        }

        public IEnumerable<eDM_sp_GetSalesUserDefListResult> GetUserDefLists(string company)
        {
            return context.eDM_sp_GetSalesUserDefList(company).ToList();
        }

        /// <summary>
        /// True when the company's lists hold at least one value for the field numbered line.
        /// </summary>
        public bool isLookup(string company, int line)
        {
            return GetUserDefLists(company).Any(list => list.INDEX1 == line);
        }

        public IEnumerable<eDM_sp_GetSalesTerritoriesResult> GetSalesTerr(string company)
        {
            return context.eDM_sp_GetSalesTerritories(company).ToList();
        }
    }
}
