/*
 * Fetches posted-and-paid approval results and drives purchase-order and payment holds through
 * stored procedures on the shared data context. Each method maps to one procedure. setPaymentHold
 * turns exceptions into a logged false, while the other methods pass procedure results back to the
 * caller.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class CompanyDetailRepositoryIV : GenericCompanyDetailRepository<eDM_Combined_Approvals_PostedPaidResult>, ICompanyDetailRepositoryIV
    {
        public CompanyDetailRepositoryIV(CompanyDetailDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_Combined_Approvals_PostedPaidResult> getPaidInvoice(string id, short doctype, short series)
        {
            // ToList runs the procedure at once, so the returned sequence is an in-memory list
            // rather than a pending call.
            var results = context.eDM_Combined_Approvals_PostedPaid(id, doctype, series).ToList();
            return from pd in results select pd;
        }

        public bool setPaymentHold(string id, short doctype, short series, int type)
        {
            try
            {
                // True only means the insert procedure returned without throwing.
                context.eDM_Approval_OnHoldPayment_Insert(id, doctype, series, type);
                return true;
            }
            catch (Exception d)
            {
                Logger.Error("Continuing", d);
                return false;
            }
        }

        public IEnumerable<eDM_sp_CancelPOLinesResult> cancelPOLines(string poN)
        {
            // Results are returned as the procedure gives them, without copying them into a list.
            return context.eDM_sp_CancelPOLines(poN);
        }

        public IEnumerable<eDM_sp_POPlaceONHOLDResult> placePOonHold(string poN, byte holdType)
        {
            return context.eDM_sp_POPlaceONHOLD(poN,holdType);
        }
    }
}
