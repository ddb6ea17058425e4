/*
 * Bundles the invoice, search, email, history, approvers, form options, holiday report, login and
 * AA repositories with the shared ISetupRepository behind one object. Save and Dispose are
 * declared directly; it does not extend IDisposable.
 */
namespace RequisitionsManagement.Models.Interfaces.UnitOfWork
{
    using RequisitionsManagement.Models.Interfaces.Repositories;

    public interface IInvoiceUnitOfWork 
    {

        IInvoiceRepository InvoiceRepository {get;  }

        ISearchHeaderRepository SearchHeaderRepository { get; }
        ISearchLineRepository SearchLineRepository { get; }
        IInvoiceSetupRepository InvoiceSetupRepository { get; }
        IEmailRepository EmailRepository { get; }
        IInvoiceHistoryRepository InvoiceHistoryRepository { get; }
        IApproversRepository ApproversRepository { get; }
        IInvoiceUserSetupRepository InvoiceUserSetupRepository { get; }
        IFormOptionsRepository FormOptionsRepository { get; }

        /// <summary>
        /// ISetupRepository declares its own Save, which exists alongside the Save on this
        /// interface.
        /// </summary>
        ISetupRepository SetupRepository { get; }

        IHolidayReportRepository HolidayReportRepository { get; }

        ILoginRepository LoginRepository { get; }

        IAARepository AARepository { get; }

        void Save();
        void Dispose();


    }
}
