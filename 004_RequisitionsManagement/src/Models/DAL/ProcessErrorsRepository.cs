using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Errors recorded while a document was processed into the ledger.
    /// </summary>
    public class ProcessErrorsRepository : GenericRepository<ProcessingError>, IProcessErrorsRepository
    {
        public ProcessErrorsRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public override ProcessingError GetByID(object id)
        {
            var recordId = Convert.ToInt32(id);
            return context.ProcessingErrors.Where(err => err.RecordID == recordId).FirstOrDefault();
        }

        /// <summary>
        /// The error code (0 when none was recorded) and description of each error of the
        /// document, type being "Requisition", "Sale" or "Expense".
        /// </summary>
        public IEnumerable<Tuple<int, string>> getErrors(string id, string type)
        {
            return context.ProcessingErrors.Where(err => err.VoucherNumber.Trim() == id.Trim() && err.DocumentType.Trim() == type.Trim())
                .OrderBy(err => err.RecordID)
                .ToList()
                .Select(err => new Tuple<int, string>(err.ErrorCode ?? 0, err.ErrorDesc.Trim()));
        }
    }
}
