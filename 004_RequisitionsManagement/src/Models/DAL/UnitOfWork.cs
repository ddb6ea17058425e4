/*
 * Opens one RequisitionsDataModelDataContext per instance and sets its isolation level and command
 * timeout from appSettings. Each repository is built lazily on the first read of its property, and
 * every one gets the same context and logger. Repositories stage inserts, updates and deletes on
 * that context, and nothing reaches the database until Save calls SubmitChanges. Dispose releases
 * the context, so Save has to come first, and no repository taken from this object can reach the
 * database after Dispose.
 */
using System;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// One database session for the requisitions side. Every repository it hands out shares the
    /// same context, so a single Save commits the pending changes from all of them together.
    /// </summary>
    public class UnitOfWork : IDisposable, IUnitOfWork
    {
        /// <summary>
        /// Cache fields for the properties below. Each stays null until its property is first read,
        /// then holds that one instance for the life of this object, so any state kept inside a
        /// repository carries over between reads.
        /// </summary>
        private MarketPlaceRequisitionRepository marketPlaceRequisitionRepository;
        private MailSetupRepository mailSetupRepository;
        private QueryColumnRepository queryColumnRepository;
        private ReceivingsRepository receivingsRepository;
        private RequisitionsAttachmentsRepository requisitionsAttachmentsRepository;
        private ApprovalStatusRepository approvalStatusRepository;
        private DeliveryAddressRepository deliveryAddressRepository;
        private RequisitionInternalCommentsRepository requisitionInternalCommentsRepository;
        private RequisitionExternalCommentsRepository requisitionExternalCommentRepository;
        private GLAccountRepository gLAccountRepository;
        private VendorRepository vendorRepository;
        private ProjectRepository projectRepository;
        private RequisitionSetupRepository requisitionSetupRepository;
        private ItemRepository itemRepository;
        private UserRepository userRepository;
        private RequisitionTypesRepository requisitionTypesRepository;
        private CompanyRepository companyRepository;
        private RequisitionFavouriteItemRepository requisitionFavouriteItemRepository;
        private RequisitionLineCommentsRepository requisitionCommentsRepository;
        private RequisitionUserSetupRepository requisitionUserSetupRepository;
        private RequisitionApprovalsRepository requisitionApprovalsRepository;
        private RequisitionLineRepository requisitionLineRepository;
        private RequisitionRepository requisitionRepository;
        private POReportRepository pOReportRepository;
        private POReportPreviewRepository pOReportPreviewRepository;
        private RequisitionSubmitRepository requisitionSubmitRepository;
        private SQLmailRepository sQLmailRepository;
        private ProcessErrorsRepository processErrorsRepository;
        private RequisitionSetupRepositoryHdr requisitionSetupRepositoryHdr;
        /// <summary>
        /// Passed unchanged to every repository the properties create.
        /// </summary>
        private ILoggingService _logger;

        /// <summary>
        /// Set once in the constructor and never replaced; every repository holds this same object,
        /// which is why their changes share one change tracker.
        /// </summary>
        private RequisitionsDataModelDataContext _context = null;
        /// <summary>
        /// Set by Dispose(bool) so the context is disposed at most once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Marks this as the constructor the Unity container calls when it resolves the unit of
        /// work; the container supplies the logger.
        /// </summary>
        [Unity.InjectionConstructor]
        public UnitOfWork(ILoggingService logger)
        {
            _logger = logger;
            // Built here rather than injected, so each UnitOfWork owns its own context and is
            // responsible for disposing it.
            _context = new RequisitionsDataModelDataContext();

            // Only the exact value "True" turns on dirty reads; "0" keeps the context's default
            // timeout.
            if (System.Configuration.ConfigurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            // A missing key gives null, which is not "0", and Convert.ToInt32 of a null string
            // returns 0, so the timeout becomes 0, which ADO.NET treats as no limit. A non-numeric
            // value throws FormatException here and construction fails. Example: "120" sets the
            // timeout to 120 seconds, while "0" skips this line and the context's default stays.
            if (System.Configuration.ConfigurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("CommandTimeout"));
        }

        /// <summary>
        /// Every repository property below follows this pattern: the first read constructs the
        /// repository over _context and _logger, and later reads return the cached one. No
        /// repository exists until it is asked for, so an instance builds only the repositories its
        /// caller touches.
        /// </summary>
        public IMarketPlaceRequisitionRepository MarketPlaceRequisitionRepository
        {
            get
            {
                // A null field means the repository has not been created yet; the field is never
                // reset to null, so creation happens once.
                if (marketPlaceRequisitionRepository == null)
                {
                    marketPlaceRequisitionRepository = new MarketPlaceRequisitionRepository(_context, _logger);
                }
                return marketPlaceRequisitionRepository;
            }
        }

        public IMailSetupRepository MailSetupRepository
        {
            get
            {
                if (mailSetupRepository == null)
                {
                    mailSetupRepository = new MailSetupRepository(_context, _logger);
                }
                return mailSetupRepository;
            }
        }

        public IQueryColumnRepository QueryColumnRepository
        {
            get
            {
                if (queryColumnRepository == null)
                {
                    queryColumnRepository = new QueryColumnRepository(_context, _logger);
                }
                return queryColumnRepository;
            }
        }

        public IReceivingsRepository ReceivingsRepository
        {
            get
            {
                if (receivingsRepository == null)
                {
                    receivingsRepository = new ReceivingsRepository(_context, _logger);
                }
                return receivingsRepository;
            }
        }

        public IRequisitionsAttachmentsRepository RequisitionsAttachmentsRepository
        {
            get
            {
                if (requisitionsAttachmentsRepository == null)
                {
                    requisitionsAttachmentsRepository = new RequisitionsAttachmentsRepository(_context, _logger);
                }
                return requisitionsAttachmentsRepository;
            }
        }

        public IApprovalStatusRepository ApprovalStatusRepository
        {
            get
            {
                if (approvalStatusRepository == null)
                {
                    approvalStatusRepository = new ApprovalStatusRepository(_context, _logger);
                }
                return approvalStatusRepository;
            }
        }

        public IDeliveryAddressRepository DeliveryAddressRepository
        {
            get
            {
                if (deliveryAddressRepository == null)
                {
                    deliveryAddressRepository = new DeliveryAddressRepository(_context, _logger);
                }
                return deliveryAddressRepository;
            }
        }

        public IRequisitionInternalCommentsRepository RequisitionInternalCommentsRepository
        {
            get
            {
                if (requisitionInternalCommentsRepository == null)
                {
                    requisitionInternalCommentsRepository = new RequisitionInternalCommentsRepository(_context, _logger);
                }
                return requisitionInternalCommentsRepository;
            }
        }

        /// <summary>
        /// The property and field say Comment where the class says Comments; callers reach it by
        /// this spelling.
        /// </summary>
        public IRequisitionExternalCommentsRepository RequisitionExternalCommentRepository
        {
            get
            {
                if (requisitionExternalCommentRepository == null)
                {
                    requisitionExternalCommentRepository = new RequisitionExternalCommentsRepository(_context, _logger);
                }
                return requisitionExternalCommentRepository;
            }
        }

        public IGLAccountRepository GLAccountRepository
        {
            get
            {
                if (gLAccountRepository == null)
                {
                    gLAccountRepository = new GLAccountRepository(_context, _logger);
                }
                return gLAccountRepository;
            }
        }

        public IVendorRepository VendorRepository
        {
            get
            {
                if (vendorRepository == null)
                {
                    vendorRepository = new VendorRepository(_context, _logger);
                }
                return vendorRepository;
            }
        }

        public IProjectRepository ProjectRepository
        {
            get
            {
                if (projectRepository == null)
                {
                    projectRepository = new ProjectRepository(_context, _logger);
                }
                return projectRepository;
            }
        }

        /// <summary>
        /// A separate repository from RequisitionSetupRepositoryHdr below, though both work on the
        /// same context.
        /// </summary>
        public IRequisitionSetupRepository RequisitionSetupRepository
        {
            get
            {
                if (requisitionSetupRepository == null)
                {
                    requisitionSetupRepository = new RequisitionSetupRepository(_context, _logger);
                }
                return requisitionSetupRepository;
            }
        }

        public IItemRepository ItemRepository
        {
            get
            {
                if (itemRepository == null)
                {
                    itemRepository = new ItemRepository(_context, _logger);
                }
                return itemRepository;
            }
        }

        public IUserRepository UserRepository
        {
            get
            {
                if (userRepository == null)
                {
                    userRepository = new UserRepository(_context, _logger);
                }
                return userRepository;
            }
        }

        public IRequisitionTypesRepository RequisitionTypesRepository
        {
            get
            {
                if (requisitionTypesRepository == null)
                {
                    requisitionTypesRepository = new RequisitionTypesRepository(_context, _logger);
                }
                return requisitionTypesRepository;
            }
        }

        public ICompanyRepository CompanyRepository
        {
            get
            {
                if (companyRepository == null)
                {
                    companyRepository = new CompanyRepository(_context, _logger);
                }
                return companyRepository;
            }
        }

        public IRequisitionFavouriteItemRepository RequisitionFavouriteItemRepository
        {
            get
            {
                if (requisitionFavouriteItemRepository == null)
                {
                    requisitionFavouriteItemRepository = new RequisitionFavouriteItemRepository(_context, _logger);
                }
                return requisitionFavouriteItemRepository;
            }
        }

        /// <summary>
        /// Named RequisitionCommentsRepository, but it hands out the line-comments repository,
        /// typed as IRequisitionLineCommentsRepository.
        /// </summary>
        public IRequisitionLineCommentsRepository RequisitionCommentsRepository
        {
            get
            {
                if (requisitionCommentsRepository == null)
                {
                    requisitionCommentsRepository = new RequisitionLineCommentsRepository(_context, _logger);
                }
                return requisitionCommentsRepository;
            }
        }

        public IRequisitionUserSetupRepository RequisitionUserSetupRepository
        {
            get
            {
                if (requisitionUserSetupRepository == null)
                {
                    requisitionUserSetupRepository = new RequisitionUserSetupRepository(_context, _logger);
                }
                return requisitionUserSetupRepository;
            }
        }

        public IRequisitionApprovalsRepository RequisitionApprovalsRepository
        {
            get
            {
                if (requisitionApprovalsRepository == null)
                {
                    requisitionApprovalsRepository = new RequisitionApprovalsRepository(_context, _logger);
                }
                return requisitionApprovalsRepository;
            }
        }

        /// <summary>
        /// Because all repositories share the context, a requisition added through
        /// RequisitionRepository and its lines added here are sent by the same Save.
        /// </summary>
        public IRequisitionLineRepository RequisitionLineRepository
        {
            get
            {
                if (requisitionLineRepository == null)
                {
                    requisitionLineRepository = new RequisitionLineRepository(_context, _logger);
                }
                return requisitionLineRepository;
            }
        }

        public IRequisitionRepository RequisitionRepository
        {
            get
            {
                if (requisitionRepository == null)
                {
                    requisitionRepository = new RequisitionRepository(_context, _logger);
                }
                return requisitionRepository;
            }
        }

        public IPOReportRepository POReportRepository
        {
            get
            {
                if (pOReportRepository == null)
                {
                    pOReportRepository = new POReportRepository(_context, _logger);
                }
                return pOReportRepository;
            }
        }

        public IPOReportPreviewRepository POReportPreviewRepository
        {
            get
            {
                if (pOReportPreviewRepository == null)
                {
                    pOReportPreviewRepository = new POReportPreviewRepository(_context, _logger);
                }
                return pOReportPreviewRepository;
            }
        }

        public IRequisitionSubmitRepository RequisitionSubmitRepository
        {
            get
            {
                if (requisitionSubmitRepository == null)
                {
                    requisitionSubmitRepository = new RequisitionSubmitRepository(_context, _logger);
                }
                return requisitionSubmitRepository;
            }
        }

        public ISQLmailRepository SQLmailRepository
        {
            get
            {
                if (sQLmailRepository == null)
                {
                    sQLmailRepository = new SQLmailRepository(_context, _logger);
                }
                return sQLmailRepository;
            }
        }

        public IProcessErrorsRepository ProcessErrorsRepository
        {
            get
            {
                if (processErrorsRepository == null)
                {
                    processErrorsRepository = new ProcessErrorsRepository(_context, _logger);
                }
                return processErrorsRepository;
            }
        }

        public IRequisitionSetupRepositoryHdr RequisitionSetupRepositoryHdr
        {
            get
            {
                if (requisitionSetupRepositoryHdr == null)
                {
                    requisitionSetupRepositoryHdr = new RequisitionSetupRepositoryHdr(_context, _logger);
                }
                return requisitionSetupRepositoryHdr;
            }
        }

        /// <summary>
        /// Sends everything tracked by the shared context in one SubmitChanges call, whichever
        /// repository made the change.
        /// </summary>
        public void Save()
        {
            // SubmitChanges opens a transaction when none is active, so if any statement fails it
            // throws and the batch is rolled back.
            _context.SubmitChanges();
        }

        /// <summary>
        /// Standard dispose pattern; the class declares no finalizer, so within it only Dispose()
        /// calls this, and always with true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A second call finds disposed set and skips the context.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Disposing the shared context leaves every repository handed out by this
                    // object unable to reach the database.
                    _context.Dispose();
                }
            }
            // Set outside the if, so it also records a call made with disposing false.
            this.disposed = true;
        }

        /// <summary>
        /// The IDisposable entry point; a using block around the unit of work calls this at its
        /// end, after which Save can no longer submit anything.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object; this matters
            // only for a derived class that adds one.
            GC.SuppressFinalize(this);
        }
    }
}
