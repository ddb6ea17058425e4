/*
 * Bundles the fourteen sales repositories behind one object with one Save and one Dispose. They
 * cover orders, user setup, lines, approvals, favourites, setup, comments, attachments, delivery
 * addresses, UDFs, SOP reports and types. It mirrors the shape of IExpenseUnitOfWork for the sales
 * side and does not extend IDisposable.
 */
namespace RequisitionsManagement.Models.Interfaces.UnitOfWork
{
    using RequisitionsManagement.Models.Interfaces.Repositories;

    public interface ISalesUnitOfWork
    {
       
        ISalesRepository SalesRepository { get; }
        ISalesUserSetupRepository SalesUserSetupRepository { get; }
        ISalesLineRepository SalesLineRepository { get; }
        ISalesApprovalsRepository SalesApprovalsRepository { get; }
        ISalesFavouriteItemRepository SalesFavouriteItemRepository { get; }
        ISalesSetupRepository SalesSetupRepository { get; }
        ISalesLineCommentsRepository SalesLineCommentsRepository { get; }
        ISalesAttachmentRepository SalesAttachmentRepository { get; }
        IDeliveryAddressSalesRepository DeliveryAddressSalesRepository { get; }
        ISalesInternalCommentsRepository SalesInternalCommentsRepository { get; }
        ISalesExternalCommentsRepository SalesExternalCommentsRepository { get; }
        /// <summary>
        /// The property and its type are spelled SalesUDFRespository, and callers must use that
        /// exact spelling.
        /// </summary>
        ISalesUDFRespository SalesUDFRespository { get; }
        ISOPReportRepository SOPReportRepository { get; }
        ISalesTypesRepository SalesTypesRepository { get; }

        void Save();
        void Dispose();

    }
}
