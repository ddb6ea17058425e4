using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Purchase order details of the company database: the order lines behind an invoice, receipt
    /// matching and user-defined receipt fields.
    /// </summary>
    public class POPDetailsRepository : GenericCompanyDetailRepository<eDM_Combined_Approvals_Select_DetailPOPLineResult>, IPOPDetailsRepository
    {
        public POPDetailsRepository(CompanyDetailDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_Combined_Approvals_Select_DetailPOPLineResult> GetPOPLines(string id, short type)
        {
            return context.eDM_Combined_Approvals_Select_DetailPOPLine(id, type).ToList();
        }

        /// <summary>
        /// The matched amount of all lines of the receipt (0 when none is matched).
        /// </summary>
        public Decimal isMatched(string id)
        {
            return context.RcptMatchings.Where(rcpt => rcpt.POPRCTNM.Trim() == id.Trim()).Select(rcpt => rcpt.Match).ToList().Sum();
        }

        public void setPOStatusPrinting(string PONumber)
        {
            context.eDM_Change_Status_PO(PONumber);
        }

        public POP10306 getPOPUSerDefined(string POPRcptNumber)
        {
            return context.POP10306s.Where(udf => udf.POPRCTNM.Trim() == POPRcptNumber.Trim()).FirstOrDefault();
        }
    }
}
