/*
 * Reads company data for requisitions. Companies and their users come from mapped tables on the
 * shared data context. Intercompany settings such as currencies, decimal places, sites, delivery
 * sites and units of measure come from stored procedures. Most lookups pass an intercompany id
 * straight to a procedure, and the site lookups by id then filter that procedure's rows on trimmed
 * location codes. ConvertToFunctional and GetVatValues return their results through ref parameters
 * the procedures fill in. Single-item lookups return null, or an empty string, when nothing
 * matches rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Data;
using RequisitionsManagement.Models.DAL;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class CompanyRepository : GenericReadOnlyRepository<Company>, ICompanyRepository
    {
        public CompanyRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            // The base constructor already stores the same context; this assignment sets it again.
            this.context = context;
        }

        public IEnumerable<Company> GetCompanies()
        {
            return context.Companies.ToList();
        }

        /// <summary>
        /// Returns CompanyUser rows, not Company rows: those whose USERID equals user once both
        /// sides are trimmed, so a padded stored value such as 'sa   ' still matches 'sa'.
        /// </summary>
        public IEnumerable<CompanyUser> GetCompanies(string user)
        {
            
            return context.CompanyUsers.Where(co => co.USERID.Trim() == user.Trim()).ToList();
        }

        public Company GetByID(int id)
        {
            // FirstOrDefault yields null when no company has this CMPANYID, so callers must check
            // before use.
            var company = context.Companies.Where(comp => comp.CMPANYID == id).FirstOrDefault();

            return company;
        }       

        public IEnumerable<string>  GetUsersForCompany(Company company)
        {

            // The query is returned without ToList, so it runs each time the result is enumerated
            // and needs the context to still be usable then; only the USERID values come back.
            var users = context.CompanyByUsers.Where(compuser => compuser.CMPANYID == company.CMPANYID).Select(compuser => compuser.USERID);

            return users;
        }

        public IEnumerable<string> GetUsersForCompany(int companyid)
        {
            // Same deferred query as the overload above, keyed by the id directly, so no loaded
            // Company object is needed.
            var users = context.CompanyByUsers.Where(compuser => compuser.CMPANYID == companyid).Select(compuser => compuser.USERID);

            return users;
        }


        /// <summary>
        /// Get additional companies in GP system
        /// </summary>
        public List<Tuple<short, string>> getInterCompanies(string ccmp)
        {
            var Icompanies = new List<Tuple<short, string>>();
            // The list always begins with an entry pairing -2 with ccmp exactly as passed in,
            // ahead of every database row.
            Tuple<short, string> companyFirst = new Tuple<short, string>(-2, ccmp);
            Icompanies.Add(companyFirst);
            // Rows are kept when DSTCOMID is not blank and INTERID matches ccmp after trimming;
            // with two such rows the result holds three tuples: the -2 entry first, then
            // (CMPANYID, DSTCOMID) for each row in the order the query returns them.
            var companies = context.InterCompanies.Where(c => c.DSTCOMID.Trim() != string.Empty && c.INTERID.Trim() == ccmp.Trim()).ToList();

            foreach (var c in companies)
            {
                Tuple<short, string> companyTuple = new Tuple<short, string>(c.CMPANYID, c.DSTCOMID);
                Icompanies.Add(companyTuple);

            }

            return Icompanies;
        }

        /// <summary>
        /// Get the Functional Currency of the selected InterCompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <returns></returns>
        public string GetFunctionalCurrency(string intercompanyid)
        {
            // Only the first row of the procedure result is used; when the procedure returns none,
            // the method gives an empty string instead of null.
            var currency = context.eDM_sp_GetFunctionalCurrency(intercompanyid).FirstOrDefault();

            if (currency != null)
                return currency.FunctionalCurrency;
            else
                return string.Empty;
        }

        /// <summary>
        /// Get the intercompany rounding factor
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <returns></returns>
        public eDM_sp_GetDefaultDecimalPlacesResult GetDefaultDecimalPlaces(string intercompanyid)
        {
            // The id is trimmed before this call, unlike the other procedure calls in this class,
            // and null comes back when the procedure returns no row.
            return context.eDM_sp_GetDefaultDecimalPlaces(intercompanyid.Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Gets all company sites for an intercompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetCompanySitesResult> GetAvailableSites(string intercompanyid)
        {
            // The procedure result is handed back unbuffered; LINQ to SQL procedure results can be
            // enumerated only once, so a caller needing two passes has to copy it first.
            return context.eDM_sp_GetCompanySites(intercompanyid);

        }

        /// <summary>
        /// Gets all company sites for an intercompany by User
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetCompanySitesByUserResult> GetAvailableSitesByUser(string intercompanyid, string user)
        {
            // Same as GetAvailableSites, except the procedure also receives user, so the rows
            // returned depend on that user.
            return context.eDM_sp_GetCompanySitesByUser(intercompanyid, user);

        }

        /// <summary>
        /// Gets specific company site for an intercompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <param name="siteid"></param>
        /// <returns></returns>
        public eDM_sp_GetCompanySitesResult GetSiteByID(string intercompanyid, string siteid)
        {
            // The procedure returns every site for the intercompany, and the match on trimmed
            // LOCNCODE runs in memory afterwards; siteid 'MAIN ' matches LOCNCODE 'MAIN', and null
            // comes back when no code matches.
            return context.eDM_sp_GetCompanySites(intercompanyid).Where(sites => sites.LOCNCODE.Trim() == siteid.Trim()).FirstOrDefault();

        }


        /// <summary>
        /// Gets all company shipping sites for an intercompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetDeliverySitesResult> GetAvailableDeliverySites(string intercompanyid)
        {
            return context.eDM_sp_GetDeliverySites(intercompanyid);

        }

        /// <summary>
        /// Gets specific shipping site for an intercompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <param name="siteid"></param>
        /// <returns></returns>
        public eDM_sp_GetDeliverySitesResult GetDeliverySiteByID(string intercompanyid, string siteid)
        {
            // Same in-memory trimmed LOCNCODE match as GetSiteByID, applied to the delivery-site
            // procedure's rows.
            return context.eDM_sp_GetDeliverySites(intercompanyid).Where(sites => sites.LOCNCODE.Trim() == siteid.Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Gets all Currencies for an intercompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetCurrenciesResult> GetCompanyCurrencies(string intercompanyid)
        {
            return context.eDM_sp_GetCurrencies(intercompanyid);
        }

        /// <summary>
        /// Gets all Currencies
        /// </summary>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetAllCurrenciesResult> GetAllCurrencies()
        {
            // No intercompany id is passed, unlike GetCompanyCurrencies.
            return context.eDM_sp_GetAllCurrencies();
        }


        /// <summary>
        /// Gets all UofMs for an intercompany
        /// </summary>
        /// <param name="intercompanyid"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetCompanyUofMResult> GetCompanyUofM(string intercompanyid)
        {
            return context.eDM_sp_GetCompanyUofM(intercompanyid);
            
        }

        public decimal ConvertToFunctional(string intercompanyid, string currencyid, DateTime today, decimal amount)
        {
            // funcamt starts at 0 and is overwritten by the procedure through the ref parameter;
            // if the procedure leaves it null, GetValueOrDefault turns that into 0, so a null
            // result and a real zero both come back as 0.
            decimal? funcamt = 0;
            context.eDM_sp_ConvertAmount(intercompanyid, currencyid, today, amount, ref funcamt);

            return funcamt.GetValueOrDefault();
        }

        /// <summary>
        /// Every input goes straight to the procedure; the results come back only in the ref
        /// parameters dVatAmnt through sTDetail, so callers read those after the call returns.
        /// </summary>
        public void GetVatValues(string sInterid, string sVoucher, int? iDistSeq, string sAcctNumbr, decimal? dNetAmnt, decimal? dOrigNet, string sCurr,
                                                              ref decimal? dVatAmnt, ref decimal? dOrigVat, ref decimal? dBudgetAmt, ref decimal? dOrigBud, ref string sTSched, ref string sTDetail)
        {
            context.eDMVAT_GetGLDistVAT(sInterid, sVoucher, iDistSeq, sAcctNumbr, dNetAmnt, dOrigNet, sCurr, ref dVatAmnt, ref dOrigVat, ref dBudgetAmt, ref dOrigBud, ref sTSched, ref sTDetail);
        }

     }
}
