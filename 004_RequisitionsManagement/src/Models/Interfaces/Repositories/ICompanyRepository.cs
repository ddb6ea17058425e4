/*
 * Declares the company repository contract: company lookups by id or user, and users of a company.
 * It also covers per-company reference data keyed by an intercompanyid string, such as functional
 * currency, decimal places, sites, delivery sites, currencies and UofM. A conversion to functional
 * amounts and a VAT lookup return their results through ref parameters. Unlike most contracts
 * shown here, it declares no Insert, Update, Delete or Save members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;


namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICompanyRepository
    {
        IEnumerable<Company> GetCompanies();
        /// <summary>
        /// This overload returns CompanyUser rows, not Company rows as the parameterless
        /// GetCompanies does.
        /// </summary>
        IEnumerable<CompanyUser> GetCompanies(string user);
        Company GetByID(int id);
        IEnumerable<string> GetUsersForCompany(Company company);
        IEnumerable<string> GetUsersForCompany(int companyid);
        List<Tuple<short,string>> getInterCompanies(string ccmp);

        string GetFunctionalCurrency(string intercompanyid);

        eDM_sp_GetDefaultDecimalPlacesResult GetDefaultDecimalPlaces(string intercompanyid);

        IEnumerable<eDM_sp_GetCompanySitesResult> GetAvailableSites(string intercompanyid);


        IEnumerable<eDM_sp_GetCompanySitesByUserResult> GetAvailableSitesByUser(string intercompanyid,string user);




        eDM_sp_GetCompanySitesResult GetSiteByID(string intercompanyid, string siteid);

        IEnumerable<eDM_sp_GetDeliverySitesResult> GetAvailableDeliverySites(string intercompanyid);

        eDM_sp_GetDeliverySitesResult GetDeliverySiteByID(string intercompanyid, string siteid);

        IEnumerable<eDM_sp_GetCurrenciesResult> GetCompanyCurrencies(string intercompanyid);
        IEnumerable<eDM_sp_GetAllCurrenciesResult> GetAllCurrencies();


        IEnumerable<eDM_sp_GetCompanyUofMResult> GetCompanyUofM(string intercompanyid);


        decimal ConvertToFunctional(string intercompanyid, string currencyid, DateTime today, decimal amount);

        /// <summary>
        /// GetVatValues returns void and hands its results back through six ref parameters:
        /// dVatAmnt, dOrigVat, dBudgetAmt, dOrigBud, sTSched and sTDetail. Callers must pass
        /// definitely assigned variables for all of them.
        /// </summary>
        void GetVatValues(string sInterid,
                          string sVoucher,
                          int? iDistSeq,
                          string sAcctNumbr,
                          decimal? dNetAmnt,
                          decimal? dOrigNet,
                          string sCurr,
                          ref decimal? dVatAmnt,
                          ref decimal? dOrigVat,
                          ref decimal? dBudgetAmt,
                          ref decimal? dOrigBud,
                          ref string sTSched,
                          ref string sTDetail);

        IEnumerable<Company> Get(
            Expression<Func<Company, bool>> filter = null,
            Func<IQueryable<Company>, IOrderedQueryable<Company>> orderBy = null,
            string includeProperties = "");

        Company GetByID(object id);
        /// <summary>
        /// First takes a compiled Func, while Get's filter is an Expression.
        /// </summary>
        Company First(Func<Company, bool> exp);
    }
}
