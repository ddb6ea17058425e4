/*
 * Reads and updates invoice-approval data, mostly through the injected LINQ to SQL context and its
 * stored procedures, and returns the user's pending invoices, their marked approvals and
 * rejections, money totals, VAT figures and batch counts. The `context` member is inherited from
 * the generic base repository. The VAT methods instead open their own data context on the DYNAMICS
 * connection string from the static System.Configuration class. processReadyToSubmit ties several
 * methods together: it collects the user's marked vouchers through GetMyApprovalsToSubmit, builds
 * a quoted list from them, and sends that list to one CompanyDetailUnitOfWork per company, each
 * built on a connection string from getConnection.
 */
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using mproveAnalytics;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Filters;
using System.Data.SqlClient;


namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Repository for Invoice rows; reads, lookups and procedure calls all go through the inherited
    /// `context` unless a method opens its own.
    /// </summary>
    public class InvoiceRepository : GenericInvoiceRepository<Invoice>, IInvoiceRepository
    {
        /// <summary>
        /// Used only in processReadyToSubmit, to reach the company repository.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// The injected configuration object, used only to build CompanyDetailUnitOfWork;
        /// connection strings are read through the static System.Configuration ConfigurationManager
        /// instead.
        /// </summary>
        private readonly IConfigurationManager _configurationManager;
        public InvoiceRepository(InvoiceDataModelDataContext context, 
                                IUnitOfWork unitOfWork, 
                                IConfigurationManager configurationManager, 
                                ILoggingService logger)
            : base(context, logger)
        {
            _unitOfWork = unitOfWork;
            _configurationManager = configurationManager;
            // Assigns the inherited `context` again after the base constructor, so that this
            // class's queries use the instance passed in here.
            this.context = context;
        }



        /// <summary>
        /// ToList runs the query at once and loads every Invoices row into memory.
        /// </summary>
        public IEnumerable<Invoice> GetInvoices()
        {
            return context.Invoices.ToList();
        }

        [SessionExpireFilter]
        public IEnumerable<eDM_InvoicestoApprove_PMResult> GetMyPendingInvoices(string user, int status)
        {
            // Status.New keeps only the procedure rows whose Status equals the argument; status 1
            // returns every row from the same procedure; any other value reads the other procedure
            // and copies each row into the same result type, so callers get one shape.
            if (status == (int)Status.New)
            {
                return context.eDM_InvoicestoApprove_PM(user.Trim()).Where(inv => inv.Status == status);
            }
            else if (status == 1)
            {
                return (context.eDM_InvoicestoApprove_PM(user.Trim()).Select(rest => rest));
            }
            else
            {
                // The Select is not materialized, so the copying runs as the caller enumerates;
                // ORIGAMTSTR takes the same ORIGAMT value, and eDM_List_Order is cast to short to
                // fit the target property.
                var rs = context.eDM_QuPrgs_PM(user.Trim()).Select(c => new eDM_InvoicestoApprove_PMResult
                    {
                        ID = c.ID,
                        VCHRNMBR = c.VCHRNMBR,
                        DOCNUMBR = c.DOCNUMBR,
                        VENDORID = c.VENDORID,
                        VENDNAME = c.VENDNAME,
                        DOCAMNT = c.DOCAMNT,
                        ORIGAMT = c.ORIGAMT,
                        ORIGAMTSTR = c.ORIGAMT,
                        DOCDATE = c.DOCDATE,
                        DUEDATE = c.DUEDATE,
                        GL_Code = c.GL_Code,
                        GL_Desc = c.GL_Desc,
                        MtchPO = c.MtchPO,
                        TRXDSCRN = c.TRXDSCRN,
                        PORDNMBR = c.PORDNMBR,
                        CURNCYID = c.CURNCYID,
                        DocumentType = c.DocumentType,
                        INTERID = c.INTERID,
                        Company = c.Company,
                        USERID = c.USERID,
                        Status = c.Status,
                        eDM_Image_Exists = c.eDM_Image_Exists,
                        eDM_Document_Path = c.eDM_Document_Path,
                        SERIES = c.SERIES,
                        CommentAdded = c.CommentAdded,
                        EDMAPR = c.EDMAPR,
                        EDMREJ = c.EDMREJ,
                        eDM_List_ID = c.eDM_List_ID,
                        eDM_List_Order = (short)c.eDM_List_Order,
                        NOTEINDX = c.NOTEINDX,
                        eDM_AppName = c.eDM_AppName,
                        isMatched = c.isMatched
                    });

                return rs;
            }

        }
        

        /// <summary>
        /// Compares the trimmed voucher number with the trimmed text of id and returns null when
        /// nothing matches; a null id throws at id.ToString().
        /// </summary>
        public override Invoice GetByID(object id)
        {
            return context.Invoices.Where(inv => inv.VCHRNMBR.Trim() == id.ToString().Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Every branch is limited to the user's rows whose Status is New or ReadyToSign; Approve
        /// needs EDMAPR "1", Reject needs EDMREJ "1", "2" or "3", and any other type accepts either
        /// mark. The query is returned unexecuted, so it reaches the database each time it is
        /// enumerated.
        /// </summary>
        public IEnumerable<Invoice> GetMyApprovalsToSubmit(string user, int type)
        {
            if (type == (int)SubmissionRep.Approve)
            {
                return context.Invoices.Where(subs => subs.USERID.Trim() == user.Trim() &&
                                                       (subs.Status == (int)Status.New || subs.Status == (int)Status.ReadyToSign)
                                                       && subs.EDMAPR == "1");
            }
            else if (type == (int)SubmissionRep.Reject)
            {
                return context.Invoices.Where(subs => subs.USERID.Trim() == user.Trim() &&
                                                       (subs.Status == (int)Status.New || subs.Status == (int)Status.ReadyToSign)
                                                       && (subs.EDMREJ == "1" || subs.EDMREJ == "2" || subs.EDMREJ == "3"));
            }
            else
            {
                return context.Invoices.Where(subs => subs.USERID.Trim() == user.Trim() &&
                                                       (subs.Status == (int)Status.New || subs.Status == (int)Status.ReadyToSign)
                                                       && (subs.EDMREJ == "1" || subs.EDMAPR == "1" || subs.EDMREJ == "2" || subs.EDMREJ == "3"));
            }

        }

        public void preEmaildelete(string user)
        {
            // Reads the success field of the first returned row; if the procedure returns no rows,
            // FirstOrDefault gives null and this line throws NullReferenceException.
            int s = context.eDM_Delete_Stored_Emails(user).FirstOrDefault().success;
        }

        public IEnumerable<eDM_Get_Field_NamesResult> GetFieldNames()
        {
            return context.eDM_Get_Field_Names();
        }

        /// <summary>
        /// Saves the user record through edmEnterUserNamesSaveRecord and returns true only when the
        /// procedure leaves its error state at 0.
        /// </summary>
        public bool changePassword(string user, String newPassword, string email, string interid, String windowsUser)
        {




            int? pErrState = 0;
            bool retorno = false;


            // An eight-digit year-month-day string taken from the local clock.
            string today = DateTime.Now.ToString("yyyyMMdd");
            context.edmEnterUserNamesSaveRecord(user, newPassword, email, interid, windowsUser, 2, today, ref pErrState);
            
            // pErrState is filled by the procedure through ref; if it comes back null, .Value
            // throws InvalidOperationException.
            if (pErrState.Value == 0)
                retorno = true;

            return retorno;
        }

        /// <summary>
        /// Returns the amount of the user's approved invoices minus the amount of rejected credit
        /// documents. For example, approved invoices of 1500 and rejected credit notes of 200 give
        /// 1300; the result is negative when the credits are larger.
        /// </summary>
        public decimal getAppRej(string user, int type)
        {
            decimal? numApp;
            decimal? numRej;

            // Each sum has its own try block, so a failure in one logs the error and counts that
            // sum as 0 without losing the other.
            try
            {

               // Counts only rows with Status 0, EDMAPR "1" and document type Invoice or
               // InvoiceShipment, converting DOCAMNT with Convert.ToDecimal.
               numApp = context.Invoices.Where(app => app.Status == 0 && app.USERID.Trim() == user.Trim() && app.EDMAPR == "1"
                                                  && (app.DocumentType == INV.Invoice || app.DocumentType == INV.InvoiceShipment)).Sum(apps => Convert.ToDecimal(apps.DOCAMNT));

            }
            catch (Exception ex)
            {
                Logger.Error("setting defualt", ex);
                numApp = (decimal)0.00;
            }

            try
            {

                // Only EDMREJ "1" counts here, while GetMyApprovalsToSubmit also accepts "2" and
                // "3"; only credit notes, document returns and credit memos are included.
                numRej = context.Invoices.Where(app => app.Status == 0 && app.USERID.Trim() == user.Trim() && app.EDMREJ == "1" 
                                                        && (app.DocumentType == INV.CreditNote 
                                                        || app.DocumentType == INV.DocumentReturn 
                                                        || app.DocumentType == INV.CreditMemo)).Sum(apps => Convert.ToDecimal(apps.DOCAMNT));

            }
            catch (Exception ex)
            {
                Logger.Error("setting defualt", ex);
                numRej = (decimal)0.00;
            }

            Decimal total = (decimal)numApp - (decimal)numRej;

            return total;

        }




        #region System Getters
          
        /// <summary>
        /// Builds a connection string for another company database by swapping the Initial Catalog
        /// of the DYNAMICS string. For example, with a base catalog named DYNAMICS and cmp "ABC",
        /// "Initial Catalog=DYNAMICS" becomes "Initial Catalog=ABC".
        /// </summary>
        public string getConnection(string cmp)
        {
            string baseConnection = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString;
            SqlConnectionStringBuilder strBuilder = new SqlConnectionStringBuilder();
            // The builder parses the base string so its catalog name can be read even when the
            // string spells the key differently.
            strBuilder.ConnectionString = baseConnection;    

            string initCatBase = "Initial Catalog=" + strBuilder.InitialCatalog;
            string initCatChang = "Initial Catalog=" + cmp;

            // Replace is a plain text match: if the base string does not contain exactly "Initial
            // Catalog=" plus that name, it is returned unchanged.
            return baseConnection.Replace(initCatBase, initCatChang);
        }
        public IEnumerable<QueryOperation> GetOperations()
        {
            // Enum.GetValues returns every QueryOperation value, ordered by underlying value.
            return Enum.GetValues(typeof(QueryOperation)).Cast<QueryOperation>();
        }
        public IEnumerable<Currencies> getCurrencyDetail(string id)
        {
            // Matches on trimmed currency IDs; the query is deferred until enumerated.
            return context.Currencies.Where(curr => curr.CURNCYID.Trim() == id.Trim());
        }
        /// <summary>
        /// Static, so it opens its own default data context rather than using the repository's;
        /// returns the INTERID of each company linked to the user through CompanyAccesses joined to
        /// SY01500s on CMPANYID.
        /// </summary>
        public static IEnumerable<string> getCompAccess(string user)
        {
            using (var context = new InvoiceDataModelDataContext())
            {
                // ToList has to run before the using block disposes the context, or enumerating
                // later would fail.
                var comp = (from acc in context.CompanyAccesses
                            join sy15 in context.SY01500s
                                on acc.CMPANYID equals sy15.CMPANYID
                            where acc.USERID.Trim() == user.Trim()
                            select sy15.INTERID).ToList();
                return comp;
            }
        }
        
        #endregion

        public void processReadyToSubmit(string user)
        {

            bool rs = false;

            int count = 0;

            string invoices = "";

            // Type 0 is passed to GetMyApprovalsToSubmit, so this method gets whatever that branch
            // returns.
            var invs = GetMyApprovalsToSubmit(user, 0);
            // Builds a quoted, parenthesized list of trimmed voucher numbers; vouchers "A1" and
            // "B2" give "('A1','B2')".
            foreach (var p in invs)
            {
                if (count == 0)
                    invoices = "('";
                else
                    invoices += "','";

                invoices += p.VCHRNMBR.Trim();
                count++;
            }
            // With no vouchers the string stays empty, gets no closing "')", and is passed on
            // empty.
            if (invoices.Trim() != string.Empty)
                invoices += "')";

            var ids = _unitOfWork.CompanyRepository.GetCompanies(user);

            foreach (CompanyUser id in ids)
            {
                // Each company gets its own unit of work bound to its own database, whose name
                // comes from the trimmed INTERID.
                CompanyDetailUnitOfWork detail = new CompanyDetailUnitOfWork(getConnection(id.INTERID.Trim()), _configurationManager, Logger);

                // The same voucher list and arguments go to every company's readyToSubmit; rs is
                // overwritten on each pass.
                rs = detail.InvoiceApproveSubmitRepository.readyToSubmit(invoices, (short)Status.New, user, 0, 4);
            }

        }


        #region VAT

        public void updatePMDistributions
                                    (
                                        string sInterID,            //Firm Dynamics database.
                                        string sVCHRNMBR,            //Document number.
                                        int iSeq,               //distribution sequance number.
                                        string sAccount,            //distribution account.
                                        decimal dNet,                //PMTC.PURCHASES
                                        decimal dOrigNet,            //PMTC.ORPURCHS.
                                        string sCurr,               //currency
                                        decimal dVatAmount,          //VAT that need to be calculated in future.
                                        decimal dOrigVat                //Fc of VAT that need to be calculated in future.
                                    )                                   //Returns: none
        {

            string baseConnection = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString;
            // A new data context on the base DYNAMICS connection, not the injected `context`; the
            // company is passed to the procedure as sInterID.
            InvoiceDataModelDataContext datacontext = new InvoiceDataModelDataContext(baseConnection);

            datacontext.eDMVAT_UpdatePMDistributions(sInterID, sVCHRNMBR, iSeq, sAccount, dNet, dOrigNet, sCurr, dVatAmount, dOrigVat);
        }
        
        /// <summary>
        /// Returns nothing directly: the procedure writes the four totals into the ref arguments,
        /// which the caller reads after the call.
        /// </summary>
        public void GetTotalVATForPM
                    (
                              string sInterID,            //Firm Dynamics database.
                              string sVCHRNMBR,            //Document number.
                              ref decimal? dVatAmount,        //Total VAT amount for PM Voucher.
                              ref decimal? dOrigVat,          //Total VAT in FC for PM Voucher.
                              ref decimal? dBudget,           //Totoal budget for voucher.             
                              ref decimal? dOrigBudget        //Total budget for voucher( FC)
                    )                                   //Returns: none
        {
            string baseConnection = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString;
            InvoiceDataModelDataContext datacontext = new InvoiceDataModelDataContext(baseConnection);

            datacontext.eDMV_GetAllVatForPM(sInterID, sVCHRNMBR, ref dVatAmount, ref dOrigVat, ref dBudget, ref dOrigBudget);
        }

        public void updatePOPDistributions
                        (
                            string sInterID,            //Firm Dynamics database.
                            string sVCHRNMBR,            //Document number.
                            int iSeq,               //distribution sequance number.
                            string sAccount,            //distribution account.
                            decimal dNet,                //PMTC.PURCHASES
                            decimal dOrigNet,            //PMTC.ORPURCHS.
                            string sCurr,               //currency
                            decimal dVatAmount,          //VAT that need to be calculated in future.
                            decimal dOrigVat                //Fc of VAT that need to be calculated in future.
                        )                                   //Returns: none

        {
            string baseConnection = ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString;
            // Same pattern as updatePMDistributions, but calls the POP distribution procedure.
            InvoiceDataModelDataContext datacontext = new InvoiceDataModelDataContext(baseConnection);

            datacontext.eDMVAT_UpdatePOPDistributions(sInterID, sVCHRNMBR, iSeq, sAccount, dNet, dOrigNet, sCurr, dVatAmount, dOrigVat);
        }

        /// <summary>
        /// Has only two branches: Status.New filters the VAT procedure rows to that status, and
        /// every other value, including 1, uses the progress procedure, whose rows are copied with
        /// TAXAMNT and BudgetAmount added.
        /// </summary>
        public IEnumerable<eDM_InvoicestoApprove_PM_VATResult> GetMyPendingInvoices_VAT(string user, int status)
        {
            if (status == (int)Status.New)
            {
                return context.eDM_InvoicestoApprove_PM_VAT(user.Trim()).Where(inv => inv.Status == status);
            }

            else
            {
                var rs = context.eDM_QuPrgs_PM_VAT(user.Trim()).Select(c => new eDM_InvoicestoApprove_PM_VATResult
                {
                    ID = c.ID,
                    VCHRNMBR = c.VCHRNMBR,
                    DOCNUMBR = c.DOCNUMBR,
                    VENDORID = c.VENDORID,
                    VENDNAME = c.VENDNAME,
                    DOCAMNT = c.DOCAMNT,
                    ORIGAMT = c.ORIGAMT,
                    ORIGAMTSTR = c.ORIGAMT,
                    DOCDATE = c.DOCDATE,
                    DUEDATE = c.DUEDATE,
                    GL_Code = c.GL_Code,
                    GL_Desc = c.GL_Desc,
                    MtchPO = c.MtchPO,
                    TRXDSCRN = c.TRXDSCRN,
                    PORDNMBR = c.PORDNMBR,
                    CURNCYID = c.CURNCYID,
                    DocumentType = c.DocumentType,
                    INTERID = c.INTERID,
                    Company = c.Company,
                    USERID = c.USERID,
                    Status = c.Status,
                    eDM_Image_Exists = c.eDM_Image_Exists,
                    eDM_Document_Path = c.eDM_Document_Path,
                    SERIES = c.SERIES,
                    CommentAdded = c.CommentAdded,
                    EDMAPR = c.EDMAPR,
                    EDMREJ = c.EDMREJ,
                    eDM_List_ID = c.eDM_List_ID,
                    eDM_List_Order = (short)c.eDM_List_Order,
                    NOTEINDX = c.NOTEINDX,
                    eDM_AppName = c.eDM_AppName,
                    isMatched = c.isMatched,
                    TAXAMNT = c.TAXAMNT,
                    BudgetAmount = c.BudgetAmount
                });
                return rs;

            }
        }

        #endregion VAT

        #region Multiselect


        /// <summary>
        /// The flag is inverted: false means the procedure ran, and true means it threw and the
        /// error was logged.
        /// </summary>
        public bool setApprovalAll(string user, short markType, string restrict)
        {
            bool rf = false;
            try
            {
                context.eDM_sp_MarkApprovals_Inv(user, markType, restrict);
            }
            catch (Exception ex)
            {
                Logger.Error("setting defualt", ex);
                rf = true;
            }
            return rf;
        }

        public IEnumerable<eDM_Approval_Accounts_CallerResult> getAllAccts(string id, short series, string comp, int distT)
        {
            // The third procedure argument is always an empty string; only rows whose DISTTYPE
            // equals distT are kept, and ToList materializes them.
            return context.eDM_Approval_Accounts_Caller(id, series, "", comp).Where(a => a.DISTTYPE == distT).ToList();
        }

        #endregion Multiselect

        public IEnumerable<eDM_Batch_Count_procResult> getBatchList(string user, int status)
        {
            // ToList runs the procedure now and returns its rows as a list.
            return context.eDM_Batch_Count_proc(user, status).ToList();
        }
    }

}
