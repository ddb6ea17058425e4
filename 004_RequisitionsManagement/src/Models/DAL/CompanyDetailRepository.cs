/*
 * Reads voucher approval rows from a LINQ to SQL data context and answers questions about them:
 * which approvers a voucher has, whether it is on hold, whether its accounts changed, and whether
 * a list position starts a new approval list. It also maps document type text to a numeric code,
 * and calls stored procedures that update detail fields and cost categories. Voucher numbers and
 * user IDs are trimmed on both sides before they are compared. GetApprovers reads a setup flag
 * through the invoice unit of work. Methods that return the query without ToList stay deferred and
 * only run against the context when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RequisitionsManagement.Models;
using System.Data.Linq;
using System.Collections.Concurrent;

using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Web.UI.WebControls;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Repository for eDM_Combined_Approval rows, where each row pairs a voucher (VCHRNMBR) with an
    /// approver (USERID) at a list position (eDM_List_Order).
    /// </summary>
    public class CompanyDetailRepository : GenericCompanyDetailRepository<eDM_Combined_Approval>, ICompanyDetailRepository
    {
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;

        public CompanyDetailRepository(CompanyDetailDataModelDataContext context, IInvoiceUnitOfWork invoiceUnitOfWork, 
            IConfigurationManager configurationManager, ILoggingService logger)
            : base(context, logger)
        {
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _configurationManager = configurationManager;

            // Keeps the typed data context so the queries below can reach its tables and stored
            // procedures.
            this.context = context;
        }

        public IEnumerable<eDM_Combined_Approval> GetInvoices()
        {
            // ToList loads every approval row into memory at once.
            return context.eDM_Combined_Approvals.ToList();
        }
        /// <summary>
        /// Gets the my under approval requisitions.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        public IEnumerable<eDM_Combined_Approval> GetMyPendingInvoices(string user, int status)
        {
            // The query is deferred, so it runs when the caller enumerates it, not here.
            return context.eDM_Combined_Approvals.Where(inv => inv.USERID.Trim() == user.Trim() && inv.Status == status);
        }

        public eDM_Combined_Approval GetByID(string id, string user)
        {
            // Returns null when no row matches; if several match, the first one is returned.
            return context.eDM_Combined_Approvals.Where(inv => inv.VCHRNMBR.Trim() == id.Trim() && inv.USERID.Trim() == user.Trim()).FirstOrDefault();
        }

        public eDM_Combined_Approval GetByIDByListOrder(string id, string user, int line)
        {
            // One user can appear at several list positions on the same voucher, so the line
            // number picks one row.
            return context.eDM_Combined_Approvals.Where(inv => inv.VCHRNMBR.Trim() == id.Trim() && inv.USERID.Trim() == user.Trim() && inv.eDM_List_Order == line).FirstOrDefault();
        }

        public IEnumerable<eDM_Combined_Approval> GetMyApproversForInvoices(string id)
        {
            return context.eDM_Combined_Approvals.Where(apps => apps.VCHRNMBR.Trim() == id.Trim());
        }

        public IEnumerable<Tuple<int, string, bool>> GetApprovers(string id)
        {
            List<Tuple<int, string, bool>> list = new List<Tuple<int, string, bool>>();
            List<string> users = new List<string>();
            var prop = typeof(eDM_Combined_Approval).GetProperty("eDM_List_Order");
            var apps = context.eDM_Combined_Approvals.Where(app => app.VCHRNMBR.Trim() == id.Trim());
            // Reads the eDM_Ignore_Scanned_RG flag from the first setup row; it controls whether
            // duplicate users are dropped below.
            short ignorescanned = _invoiceUnitOfWork.SetupRepository.getsetupMain().FirstOrDefault().eDM_Ignore_Scanned_RG;

            foreach (var item in apps)
            {
                // Each tuple holds the list position, the trimmed user ID, and true when Status is
                // 1.
                Tuple<int, string, bool> o = new Tuple<int, string, bool>(Convert.ToInt32(item.eDM_List_Order), item.USERID.Trim(), item.Status == 1);
                // A user is kept only at their first row unless the flag is 0. With rows A@1, B@2
                // and A@3, a nonzero flag gives (1,A),(2,B); a flag of 0 keeps all three.
                if (!users.Contains(item.USERID.Trim()) || ignorescanned == 0)
                {
                    list.Add(o);
                    users.Add(item.USERID.Trim());
                }
            }

            return list;
        }

        public int ApproversUnapproved(string id)
        {
            // Counts the approval rows on this voucher whose Status is 0.
            int approvers = context.eDM_Combined_Approvals.Where(app => app.VCHRNMBR.Trim() == id.Trim() && Convert.ToInt32(app.Status) == 0).Count();
            return approvers;
        }

        public bool getOnHold(string id)
        {
            // Returns true as soon as at least one eDM0009 row exists for the voucher.
            var ret = context.eDM0009s.Where(hold => hold.VCHRNMBR.Trim() == id.Trim()).Count() == 0 ? false : true;
            return ret;
        }

        public bool firstNonVerticleList(string id, int order)
        {
            bool ret = false;

            // Finds the row at the requested list position on this voucher.
            var apps = from app in this.context.eDM_Combined_Approvals
                       where app.VCHRNMBR.Trim() == id.Trim()
                       && Convert.ToInt32(app.eDM_List_Order) == order
                       select app;

            // Finds the row at position 1, whose list ID is the baseline for the comparison below.
            var appsFirst = from app in this.context.eDM_Combined_Approvals
                            where app.VCHRNMBR.Trim() == id.Trim()
                            && Convert.ToInt32(app.eDM_List_Order) == 1
                            select app;

            // For list type 1, any position above 1 gives true. For other types, the result is
            // true only when this row's list ID differs from the list ID at position 1.
            if (apps.FirstOrDefault().eDM_List_Type_DDL == 1)
            {
                if (apps.FirstOrDefault().eDM_List_Order > 1)
                    ret = true;
                else
                    ret = false;
            }
            else
            {
                if (apps.FirstOrDefault().eDM_List_ID.Trim() != appsFirst.FirstOrDefault().eDM_List_ID.Trim())
                    ret = true;
                else
                    ret = false;
            }

            return ret;
        }

        public void updateApprovalValue(string vchr, int doctype, int series, string user, int apptype, int checktype)
        {
        }

        public short setType(string docType, string series)
        {
            short docNo = 0;          
            try
            {
                // Substring throws when docType is null or shorter than six characters. The outer
                // catch then handles it.
                switch (docType.Substring(0, 6))
                {

                    case "Invoic":
                        if (series.Trim() == "12")
                            docNo = 2;
                        else
                            docNo = 1;
                        break;
                    case "Shipme":
                        docNo = 3;
                        break;
                    case "Return":
                        docNo = 4;
                        break;
                    case "Credit":
                        docNo = 5;
                        break;
                    // A six-or-more-character value that matches no case is parsed as a number.
                    // For example, "000004" gives 4. A value that is not a number, or does not fit
                    // in a short, falls back to 1.
                    default:
                        try
                        {
                            docNo = Convert.ToInt16(docType);
                        }
                        catch
                        {
                            docNo = 1;
                        }
                        break;
                }
            }
            catch
            {
                try
                {
                    // For short input, "3" gives 3, but "9" is outside 1–5 and leaves the result
                    // at 0. Text such as "Inv" fails to parse and falls through to the series
                    // rule.
                    if (Convert.ToInt16(docType) >= 1 && Convert.ToInt16(docType) <= 5)
                        docNo = Convert.ToInt16(docType);
                }
                catch
                {
                    // Series "12" picks 2, and any other series picks 1. The "Invoic" case uses
                    // the same rule.
                    if (series.Trim() == "12")
                        docNo = 2;
                    else
                        docNo = 1;
                }
            }
            return docNo;
        }

        public void updateDetails(string id, short docType, short series, string fld, string val)
        {
            // Runs a stored procedure that writes one named detail field (fld) with the given
            // value.
            context.eDM_Update_DetailFields(id, docType, series, fld, val);
        }

        public IEnumerable<eDMGetCostCatIDbyProject_ItemResult> getCatCat(string project, string costcat, string item)
        {
            return context.eDMGetCostCatIDbyProject_Item(project, costcat, item);
            
        }

        public string updateCostCat(string rctNo, short docType, int line, string costcat, string approver)
        {
            string displayMessage = string.Empty;
            // The stored procedure fills displayMessage through the ref parameter, and that text
            // is returned to the caller.
            context.eDM_Change_Cost_Cat_ID(rctNo, docType, line, costcat, approver, ref displayMessage
                );

            return displayMessage;
        }
        public bool accountsChanged(string id)
        {
            // An account change means at least one eDM00140 row for the voucher has ACTINDX
            // different from DSTINDX.
            var ls = context.eDM00140s.Where(a => a.ACTINDX != a.DSTINDX && a.VCHRNMBR.Trim() == id.Trim()).ToList();

            if (ls.Count() > 0)
                return true;
            else
                return false;
            
        }
        /// <summary>
        /// Gets a value indicating whether [allow multi currency approvals].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow multi currency]; otherwise, <c>false</c>.
        /// </value>
        public virtual bool AllowMultiCurrency
        {
            get
            {
                // Reads the setup row with KEYNUMBR 1. If no such row exists, multicurrency counts
                // as disallowed.
                eDME0001 setup = context.eDME0001s.Where(settings => settings.KEYNUMBR == 1).FirstOrDefault();
                return ((setup != null) && (setup.eDM_Multicurrency == 1));
            }
        }

    }
}
