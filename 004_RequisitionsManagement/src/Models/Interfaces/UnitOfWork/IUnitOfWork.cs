/*
 * Declares the main requisition unit of work: one object exposing the requisition-side
 * repositories. These range from requisitions, lines, approvals and comments to vendors, GL
 * accounts, items, users, companies, PO reports, mail and process errors. It is the only unit of
 * work in this group that extends IDisposable, so callers can wrap it in a using block. Save is
 * declared once for all its repositories.
 */
using System;
namespace RequisitionsManagement.Models.Interfaces.UnitOfWork
{
    using RequisitionsManagement.Models.Interfaces.Repositories;
   
    public interface IUnitOfWork : IDisposable   
    {
        IMarketPlaceRequisitionRepository MarketPlaceRequisitionRepository { get; }
        IMailSetupRepository MailSetupRepository { get; }
        IQueryColumnRepository QueryColumnRepository { get; }
        IReceivingsRepository ReceivingsRepository { get; }
        IRequisitionsAttachmentsRepository RequisitionsAttachmentsRepository { get; }
        IApprovalStatusRepository ApprovalStatusRepository { get; }
        IDeliveryAddressRepository DeliveryAddressRepository { get; }
        IRequisitionInternalCommentsRepository RequisitionInternalCommentsRepository { get;}
        /// <summary>
        /// The property name RequisitionExternalCommentRepository is singular while its type name
        /// is plural, so callers must use the property spelling.
        /// </summary>
        IRequisitionExternalCommentsRepository RequisitionExternalCommentRepository { get;}
        IGLAccountRepository GLAccountRepository { get; }
        IVendorRepository VendorRepository { get; }
        IProjectRepository ProjectRepository { get; }
        IRequisitionSetupRepository RequisitionSetupRepository { get; }
        IItemRepository ItemRepository { get; }
        IUserRepository UserRepository { get; }

        IRequisitionTypesRepository RequisitionTypesRepository { get; }
        ICompanyRepository CompanyRepository { get; }
        IRequisitionFavouriteItemRepository RequisitionFavouriteItemRepository { get; }
        /// <summary>
        /// Despite its name, RequisitionCommentsRepository returns the line-comments repository
        /// type; internal and external header comments have their own properties above.
        /// </summary>
        IRequisitionLineCommentsRepository RequisitionCommentsRepository { get;}
        IRequisitionUserSetupRepository RequisitionUserSetupRepository { get; }
        IRequisitionApprovalsRepository RequisitionApprovalsRepository { get; }
        IRequisitionLineRepository RequisitionLineRepository { get; }
        IRequisitionRepository RequisitionRepository { get; }
        IPOReportRepository POReportRepository { get; }
        IPOReportPreviewRepository POReportPreviewRepository { get; }
        IRequisitionSubmitRepository RequisitionSubmitRepository { get; }
        ISQLmailRepository SQLmailRepository { get; }
        IProcessErrorsRepository ProcessErrorsRepository { get; }

        /// <summary>
        /// This is a separate property from RequisitionSetupRepository, with its own interface
        /// type.
        /// </summary>
        IRequisitionSetupRepositoryHdr RequisitionSetupRepositoryHdr { get; }

        /// <summary>
        /// No Dispose is declared here because IDisposable already supplies it.
        /// </summary>
        void Save();
    }
}
