/*
 * Reads and edits the GL account distribution rows of a document through stored procedures on the
 * company detail data context, mostly selecting rows by document id, doctype and series and then
 * filtering by distribution type. Series 12 gets separate handling: display hides distribution
 * type 1 rows, and line lookups match by sequence number or by way of receipt lines. Those receipt
 * lines are fetched through another unit of work, whose connection string is switched to the
 * intercompany database first. The write methods catch exceptions and report the outcome as an int
 * code or a bool instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ValriTix.Shared;
using RequisitionsManagement.Models.Interfaces;
using System.Data.Linq;
using RequisitionsManagement.ViewModel;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Models.DAL
{
    public class InvoiceApprovalsGLCodesRepository : GenericCompanyDetailRepository<eDM_Approval_AccountsResult>, IInvoiceApprovalsGLCodesRepository
    {
        private readonly IConfigurationManager _configurationManager;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        /// <summary>
        /// Supplies the connection string that getLineAccount puts on _companyDetailUnitOfWork
        /// before it reads receipt lines.
        /// </summary>
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;

        public InvoiceApprovalsGLCodesRepository(CompanyDetailDataModelDataContext context, IConfigurationManager configurationManager, ICompanyDetailUnitOfWork companyDetailUnitOfWork,
            IInvoiceUnitOfWork invoiceUnitOfWork, ILoggingService logger)
            : base(context, logger)
        {
            _configurationManager = configurationManager;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;

            this.context = context;
        }

        public void initAccountB4View(string id, short doctype, short series)
        {
            string strreturn = string.Empty;
            try
            {

                // The result of the init procedure is kept in a local and never read, so only the
                // call itself matters here.
                IEnumerable<eDM_Approval_Accounts_InitResult> result =
                context.eDM_Approval_Accounts_Init(id, doctype, series);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a ValriTixException with the original exception kept
                // as the inner exception.
                throw new ValriTixException("error", ex);
            }
        }

        public IEnumerable<eDM_Approval_AccountsResult> getAccounts(string id, short doctype, short series, string intercomp)
        {
            return context.eDM_Approval_Accounts(id, doctype, series, intercomp).ToList();
        }

        public IEnumerable<eDM_Approval_AccountsResult> getAccountsforDisplay(string id, short doctype, short series, string intercomp)
        {
            // For series 12, rows with DISTTYPE 1 are left out. For every other series, all rows
            // come back.
            if (series != 12)
                return context.eDM_Approval_Accounts(id, doctype, series, intercomp).ToList();
            else 
                return context.eDM_Approval_Accounts(id, doctype, series, intercomp).Where(acct => !(acct.DISTTYPE == 1 )).ToList();
        }

        /// <summary>
        /// Always queries series 12 with DISTTYPE 1. The sequence number is returned only when
        /// exactly one such row exists; none or several give 0.
        /// </summary>
        public int getsingleLineAccountforPOP(string id, short doctype, string intercomp)
        {
            IEnumerable<eDM_Approval_AccountsResult> result =
                    context.eDM_Approval_Accounts(id, doctype, 12, intercomp).Where(acct => acct.DISTTYPE == 1).ToList();
            if (result.Count() != 1)
                return 0;
            else
                return result.FirstOrDefault().DSTSQNUM;
        }

        public IEnumerable<eDM_Approval_AccountsResult> getLineAccount(string id, short doctype, short series, string intercomp, int line)
        {
            // Outside series 12, line is compared with DEX_ROW_ID. The Where is not materialised
            // here, so it is applied when the caller enumerates the result.
            if (series != 12)
                return context.eDM_Approval_Accounts(id, doctype, series, intercomp).Where(acct => acct.DEX_ROW_ID == line);
            else
            {

                // Overwrites the connection string on the shared company detail unit of work, so
                // later calls through it also use the intercompany database.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(intercomp);
                //POP specific
                IEnumerable<eDM_Combined_Approvals_Select_DetailPOPLineResult> test =
                    _companyDetailUnitOfWork.POPDetailsRepository.GetPOPLines(id,doctype);
                // Picks the first receipt line whose RCPTLNNM equals line. When none matches, an
                // empty sequence is returned.
                var lines = test.Where(inv => inv.RCPTLNNM == Convert.ToInt32(line)).FirstOrDefault();
                if (lines == null)
                    return Enumerable.Empty<eDM_Approval_AccountsResult>();
                // The intercompany argument is the literal "false" here, not intercomp. Account
                // numbers are trimmed on both sides, so "000-1000-00  " matches an AcctLine of
                // "000-1000-00".
                return context.eDM_Approval_Accounts(id, doctype, series, "false").Where(acctline => acctline.ACTNUMST.Trim() == lines.AcctLine.ToString().Trim() && acctline.DISTTYPE == 1);
            }

        }

        public IEnumerable<eDM_Approval_AccountsResult> getLineAccountforGLUpdate(string id, short doctype, short series, string intercomp, int line)
        {

            if (series != 12)
                return context.eDM_Approval_Accounts(id, doctype, series, intercomp).Where(acct => acct.DEX_ROW_ID == line);
            else
            {
                // For series 12, line is read as the distribution sequence number (DSTSQNUM)
                // rather than a row id, and only DISTTYPE 1 rows are considered.
                return context.eDM_Approval_Accounts(id, doctype, series, "false").Where(acctline => acctline.DSTSQNUM == Convert.ToInt32(line) && acctline.DISTTYPE == 1);
            }
        }

        public IEnumerable<eDM_Approval_AccountsResult> getFirstPurchLineAccount(string id, short doctype, short series, string intercomp)
        {
            // Series 4 takes DISTTYPE 6 rows and other series take DISTTYPE 1. Both are sorted by
            // ascending DSTSQNUM, so the first element has the lowest sequence number.
            if(series==4)
            {
                return context.eDM_Approval_Accounts(id, doctype, series, intercomp).Where(acctline => acctline.DISTTYPE == 6).OrderBy(acctline => acctline.DSTSQNUM);
            }
            else
            {
                return context.eDM_Approval_Accounts(id, doctype, series, intercomp).Where(acctline => acctline.DISTTYPE == 1).OrderBy(acctline => acctline.DSTSQNUM);
            }
        }

        public int updateAccounts(int type, decimal cr, decimal dr, decimal exch, byte rcm, 
            int dec, string id, int dex, string user, string acct, string intertype,string dref)
        {
            int? success = 0;
            try
            {
                // success starts at 0 and is passed by reference, so the procedure can set it
                // through its output parameter.
                context.eDM_Update_Distributions(type, cr, dr, exch, rcm, dec, id, dex, user, acct, intertype, dref, ref success);
            }
            catch
            {
                // Any exception from the procedure becomes the code 99.
                success = 99;
            }
            
            return (int)success;
        }

        public int insertAccountsTmpTbl(string id, short doctype, short series, string acct, int curidx, decimal cr, decimal dr, decimal exch, byte rcm,
            string intertype, string dref, short disttype)
        {
            int? success = 0;
            try
            {
                // Same pattern as updateAccounts: the output parameter sets the code, and an
                // exception gives 99.
                context.eDM_Approval_Accounts_Insert(id,doctype,series,acct, curidx, cr, dr, exch, rcm, intertype, dref, disttype,ref success);
            }
            catch
            {
                success = 99;
            }

            return (int)success;
        }

        public bool updateSmartlists(string id, short doctype, short series)
        {
            // Stays true unless the explorer update procedure throws.
            bool success = true;
            try
            {
                context.eDM_Approval_Accounts_Update_Explorer(id, doctype, series);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        public decimal sumPurchAccts(string id)
        {
            // Sums the PM10100 rows for the voucher (ids compared after trimming), skipping
            // DISTTYPE 6, as credit minus debit. A row with debit 100 and credit 0 adds -100. The
            // nullable cast turns an empty set into 0.
            return context.PM10100s.Where(pmacct => pmacct.VCHRNMBR.Trim() == id.Trim() && pmacct.DISTTYPE != 6).Select(pmacct => (decimal?)(-1 * (pmacct.DEBITAMT - pmacct.CRDTAMNT))).Sum() ?? 0m;
 
        }

        public decimal sumunallocAccts(string id, short doctype, short series, string intercomp)
        {
            decimal total = 0.00m;
            // Adds up only the DISTTYPE 6 rows as debit minus credit, the opposite sign from
            // sumPurchAccts. A row with debit 0 and credit 50 adds -50.
            var accts = context.eDM_Approval_Accounts(id, doctype, series, intercomp).Where(unaccts => unaccts.DISTTYPE == 6).ToList();
            decimal debit, credit;

            foreach (var ac in accts)
            {

                // The en-GB culture only affects the conversion if these fields are strings.
                debit = Convert.ToDecimal(ac.DEBITAMT, System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                credit = Convert.ToDecimal(ac.CRDTAMNT, System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                total = total + debit - credit;
            }
            return total;
        }

        public IEnumerable<eDM_Approval_Accounts_LookupResult> getSingleAccount(string userid, int currency, int type,string searchvalue)
        {
            return context.eDM_Approval_Accounts_Lookup(userid, currency, type, searchvalue).ToList();
        }

        public List<GLAccountLookupViewModel> getSingleAccounts(string userid, int currency, int type, string searchvalue)
        {
            IEnumerable<eDM_Approval_Accounts_LookupResult> result =
                context.eDM_Approval_Accounts_Lookup(userid, currency, type, searchvalue).ToList();

            List<Tuple<string, string, int>> test = new List<Tuple<string, string, int>>();
            // An empty lookup yields one placeholder whose description and number are "Missing"
            // and whose index is 0, so callers always receive at least one element.
            if (result.Count() == 0)
            {
                Tuple<string, string, int> defaultvalues = new Tuple<string, string, int>("Missing", "Missing", 0);
                test.Add(defaultvalues);
                // Projects over the one-element placeholder list, reading test[0] for every field.
                return test.Select(invs => new GLAccountLookupViewModel()
                {
                    ACTDESCR = test[0].Item1,
                    ACTNUMST = test[0].Item2,
                    ACTINDX = test[0].Item3

                }).ToList();

            }
            else
            return result.Select(invs => new GLAccountLookupViewModel()
                    {
                        ACTDESCR = invs.ACTDESCR,
                        ACTNUMST = invs.ACTNUMST,
                        ACTINDX = invs.ACTINDX

                    }).ToList();
        }

    }

}
