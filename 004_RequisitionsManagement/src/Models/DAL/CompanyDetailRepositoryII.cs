/*
 * Reads approval rows of eDM30004 through the shared data context, matching them by voucher number
 * (VCHRNMBR) and user ID by comparing trimmed values. Most methods hand back filtered queries.
 * GetInvoices and GetApprovers build in-memory lists, and GetApprovers reduces the rows for one
 * voucher to one entry per user.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class CompanyDetailRepositoryII : GenericCompanyDetailRepository<eDM30004> , ICompanyDetailRepositoryII
    {
        public CompanyDetailRepositoryII(CompanyDetailDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM30004> GetInvoices()
        {
            return context.eDM30004s.ToList();
        }

        public IEnumerable<eDM30004> GetMyPendingInvoices(string user, int status)
        {
            // The query is not run here; it runs each time the caller enumerates it.
            return context.eDM30004s.Where(inv => inv.USERID.Trim() == user.Trim() && inv.Status == status);
        }

        public eDM30004 GetByID(string id, string user)
        {
            // Returns the first row matching both the voucher and the user, or null when no row
            // matches.
            return context.eDM30004s.Where(inv => inv.VCHRNMBR.Trim() == id.Trim() && inv.USERID == user.Trim()).FirstOrDefault();
        }

        public IEnumerable<eDM30004> GetMyApproversForInvoices(string id)
        {
            return context.eDM30004s.Where(apps => apps.VCHRNMBR.Trim() == id.Trim());
        }

        public IEnumerable<System.Tuple<int, string, bool>> GetApprovers(string id)
        {
            var approvers = new List<System.Tuple<int, string, bool>>();
            var users = new List<string>();
            var results = context.eDM30004s.Where(app => app.VCHRNMBR.Trim() == id.Trim());
            foreach (var result in results)
            {
                // The bool is true only for Status 1, so rows (1, "U1 ", 1) then (2, "U1", 0)
                // yield the single tuple (1, "U1", true).
                var approver = new System.Tuple<int, string, bool>((int)result.eDM_List_Order, result.USERID.Trim(), result.Status == 1);

                // Duplicate user IDs keep only the first row seen, compared after trimming.
                if (!users.Contains(result.USERID.Trim()))
                {
                    approvers.Add(approver);
                    users.Add(result.USERID.Trim());
                }
            }

            return approvers;
        }
    }
}
