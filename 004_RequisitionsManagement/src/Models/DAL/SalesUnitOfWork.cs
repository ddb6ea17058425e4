/*
 * Groups the sales data repositories around one LINQ to SQL data context, so that their work is
 * committed together. Each constructor sets up that context, and two of them apply optional
 * isolation-level and timeout settings from appSettings. Each repository property builds its
 * repository on first access with the shared context and logger. Save submits every change the
 * context is tracking from any of these repositories, and Dispose releases the context.
 */
using System;
using System.Web;
using System.Configuration;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Holds one context for its whole lifetime, so repositories obtained from the same instance
    /// see one another's pending changes.
    /// </summary>
    public class SalesUnitOfWork : IDisposable, ISalesUnitOfWork
    {
        /// <summary>
        /// Each repository field stays null until its property is first read, and is then kept for
        /// the life of this unit of work.
        /// </summary>
        private SalesRepository salesRepository;
        private SalesUserSetupRepository salesUserSetupRepository;
        private SalesLineRepository salesLineRepository;
        private SalesApprovalsRepository salesApprovalsRepository;
        private SalesFavouriteItemRepository salesFavouriteItemRepository;
        private SalesSetupRepository salesSetupRepository;
        private SalesLineCommentsRepository salesLineCommentsRepository;
        private SalesAttachmentRepository salesAttachmentRepository;
        private DeliveryAddressSalesRepository deliveryAddressSalesRepository;
        private SalesInternalCommentsRepository salesInternalCommentsRepository;
        private SalesExternalCommentsRepository salesExternalCommentsRepository;
        private SalesUDFRespository salesUDFRespository;
        private SOPReportRepository sOPReportRepository;
        private SalesTypesRepository salesTypesRepository;
        /// <summary>
        /// Only the constructor that takes a logger assigns this, so repositories created through
        /// the other two constructors receive null here.
        /// </summary>
        private ILoggingService _logger;

        /// <summary>
        /// Owned by this unit of work and disposed in Dispose(bool), even when it was passed in
        /// from outside.
        /// </summary>
        private SalesDataModelDataContext _context = null;
        private bool disposed = false;

        /// <summary>
        /// Marks this as the constructor Unity uses when it resolves the type.
        /// </summary>
        [Unity.InjectionConstructor]
        public SalesUnitOfWork(ILoggingService logger)
        {
            _logger = logger;
            _context = new SalesDataModelDataContext();

            // Issued once, right after the context is created, and only when the setting is
            // exactly "True", since == is an ordinal and case-sensitive comparison.
            if (System.Configuration.ConfigurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            // A value of "0" keeps the context's default timeout. A missing key reaches
            // Convert.ToInt32 as null, which yields 0, while a non-numeric value throws
            // FormatException. For example, "60" sets a 60-second timeout on the context's
            // commands.
            if (System.Configuration.ConfigurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("CommandTimeout"));
        }

        /// <summary>
        /// Uses the given context as is. It applies no appSettings, leaves the logger unset, and
        /// the context is still disposed along with this object.
        /// </summary>
        public SalesUnitOfWork(SalesDataModelDataContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Builds the context on the given connection string and applies the same appSettings as
        /// the logger constructor, but sets no logger.
        /// </summary>
        public SalesUnitOfWork(string connString)
        {
            _context = new SalesDataModelDataContext(connString);

            if (System.Configuration.ConfigurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            if (System.Configuration.ConfigurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("CommandTimeout"));
        }

        /// <summary>
        /// Lazy creation: the first read builds the repository on the shared context and later
        /// reads return the same instance. The other repository properties below follow this same
        /// pattern.
        /// </summary>
        public ISalesRepository SalesRepository
        {
            get
            {
                if (salesRepository == null)
                {
                    salesRepository = new SalesRepository(_context, _logger);
                }
                return salesRepository;
            }
        }

        public ISalesUserSetupRepository SalesUserSetupRepository
        {
            get
            {
                if (salesUserSetupRepository == null)
                {
                    salesUserSetupRepository = new SalesUserSetupRepository(_context, _logger);
                }
                return salesUserSetupRepository;
            }
        }

        public ISalesLineRepository SalesLineRepository
        {
            get
            {
                if (salesLineRepository == null)
                {
                    salesLineRepository = new SalesLineRepository(_context, _logger);
                }
                return salesLineRepository;
            }
        }

        public ISalesApprovalsRepository SalesApprovalsRepository
        {
            get
            {
                if (salesApprovalsRepository == null)
                {
                    salesApprovalsRepository = new SalesApprovalsRepository(_context, _logger);
                }
                return salesApprovalsRepository;
            }
        }

        public ISalesFavouriteItemRepository SalesFavouriteItemRepository
        {
            get
            {
                if (salesFavouriteItemRepository == null)
                {
                    salesFavouriteItemRepository = new SalesFavouriteItemRepository(_context, _logger);
                }
                return salesFavouriteItemRepository;
            }
        }

        public ISalesSetupRepository SalesSetupRepository
        {
            get
            {
                if (salesSetupRepository == null)
                {
                    salesSetupRepository = new SalesSetupRepository(_context, _logger);
                }
                return salesSetupRepository;
            }
        }

        public ISalesLineCommentsRepository SalesLineCommentsRepository
        {
            get
            {
                if (salesLineCommentsRepository == null)
                {
                    salesLineCommentsRepository = new SalesLineCommentsRepository(_context, _logger);
                }
                return salesLineCommentsRepository;
            }
        }

        public ISalesAttachmentRepository SalesAttachmentRepository
        {
            get
            {
                if (salesAttachmentRepository == null)
                {
                    salesAttachmentRepository = new SalesAttachmentRepository(_context, _logger);
                }
                return salesAttachmentRepository;
            }
        }

        public IDeliveryAddressSalesRepository DeliveryAddressSalesRepository
        {
            get
            {
                if (deliveryAddressSalesRepository == null)
                {
                    deliveryAddressSalesRepository = new DeliveryAddressSalesRepository(_context, _logger);
                }
                return deliveryAddressSalesRepository;
            }
        }

        public ISalesInternalCommentsRepository SalesInternalCommentsRepository
        {
            get
            {
                if (salesInternalCommentsRepository == null)
                {
                    salesInternalCommentsRepository = new SalesInternalCommentsRepository(_context, _logger);
                }
                return salesInternalCommentsRepository;
            }
        }

        public ISalesExternalCommentsRepository SalesExternalCommentsRepository
        {
            get
            {
                if (salesExternalCommentsRepository == null)
                {
                    salesExternalCommentsRepository = new SalesExternalCommentsRepository(_context, _logger);
                }
                return salesExternalCommentsRepository;
            }
        }

        public ISalesUDFRespository SalesUDFRespository
        {
            get
            {
                if (salesUDFRespository == null)
                {
                    salesUDFRespository = new SalesUDFRespository(_context, _logger);
                }
                return salesUDFRespository;
            }
        }

        public ISOPReportRepository SOPReportRepository
        {
            get
            {
                if (sOPReportRepository == null)
                {
                    sOPReportRepository = new SOPReportRepository(_context, _logger);
                }
                return sOPReportRepository;
            }
        }
        public ISalesTypesRepository SalesTypesRepository
        {
            get
            {
                if (salesTypesRepository == null)
                {
                    salesTypesRepository = new SalesTypesRepository(_context, _logger);
                }
                return salesTypesRepository;
            }
        }
        /// <summary>
        /// Commits, in one SubmitChanges call, every insert, update and delete that any repository
        /// has queued on the shared context.
        /// </summary>
        public void Save()
        {
            _context.SubmitChanges();
        }

        /// <summary>
        /// The disposed flag makes repeated calls harmless, because the context is disposed only on
        /// the first call with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    _context.Dispose();
                }
            }
            // Set even when disposing is false, so a later Dispose(true) will not release the
            // context.
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalization is needed once the context has been released.
            GC.SuppressFinalize(this);
        }
    }
}
