/*
 * Provides the invoice database's repositories, all built on one InvoiceDataModelDataContext
 * created in the constructor. The constructor first applies two settings to that context:
 * read-uncommitted reads and a command timeout. Each repository property builds its repository on
 * first use and passes it that shared context. Save pushes everything those repositories have
 * changed in one SubmitChanges call, and Dispose releases the context. Changes not saved before
 * Dispose are never written, and repositories handed out earlier must not be used after it.
 */
using System;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Owns one InvoiceDataModelDataContext that every repository it hands out shares, so changes
    /// made through any of them are committed together by Save and end when this unit is disposed.
    /// </summary>
    public class InvoiceUnitOfWork : IDisposable, IInvoiceUnitOfWork
    {
        #region Fields

        /// <summary>
        /// Each of these stays null until its property is first read.
        /// </summary>
        private InvoiceRepository invoiceRepository;
        private SearchHeaderRepository searchHeaderRepository;
        private SearchLineRepository searchLineRepository;
        private InvoiceSetupRepository invoiceSetupRepository;
        private EmailRepository emailRepository;
        private InvoiceHistoryRepository invoiceHistoryRepository;
        private ApproversRepository approversRepository;
        private InvoiceUserSetupRepository invoiceUserSetupRepository;
        private FormOptionsRepository formOptionsRepository;
        private SetupRepository setupRepository;
        private HolidayReportRepository holidayReportRepository;
        private LoginRepository loginRepository;
        private AARepository aaRepository;
        /// <summary>
        /// Only InvoiceRepository is given the requisition unit of work and the configuration;
        /// every repository gets the logger.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IConfigurationManager _configurationManager;
        private readonly ILoggingService _logger;

        /// <summary>
        /// Set once in the constructor and shared by every repository, so their pending changes are
        /// tracked together.
        /// </summary>
        private InvoiceDataModelDataContext _context = null;
        /// <summary>
        /// Set on the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool disposed = false;
        #endregion

        #region Constructors
        /// <summary>
        /// The one Unity uses. The invoice repository needs the requisition unit of work (for the
        /// user's companies) and the settings.
        /// </summary>
        public InvoiceUnitOfWork(IUnitOfWork unitOfWork, IConfigurationManager configurationManager, ILoggingService logger)
        {
            // Created before the settings below, because both are applied to this context.
            _context = new InvoiceDataModelDataContext();
            _unitOfWork = unitOfWork;
            _configurationManager = configurationManager;
            _logger = logger;

            // set no lock based on configuration value
            if (configurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            // set command timeout based on configuration value
            if (configurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(configurationManager.AppSettings.Get("CommandTimeout"));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each repository is created on first access and then reused for the life of this unit.
        /// </summary>
        public IInvoiceRepository InvoiceRepository
        {
            get
            {
                if (invoiceRepository == null)
                {
                    // This is the one repository built with the extra dependencies; the others get
                    // only the context and logger.
                    invoiceRepository = new InvoiceRepository(_context, _unitOfWork, _configurationManager, _logger);
                }
                return invoiceRepository;
            }
        }

        public ISearchHeaderRepository SearchHeaderRepository
        {
            get
            {
                if (searchHeaderRepository == null)
                {
                    searchHeaderRepository = new SearchHeaderRepository(_context, _logger);
                }
                return searchHeaderRepository;
            }
        }

        public ISearchLineRepository SearchLineRepository
        {
            get
            {
                if (searchLineRepository == null)
                {
                    searchLineRepository = new SearchLineRepository(_context, _logger);
                }
                return searchLineRepository;
            }
        }

        public IInvoiceSetupRepository InvoiceSetupRepository
        {
            get
            {
                if (invoiceSetupRepository == null)
                {
                    invoiceSetupRepository = new InvoiceSetupRepository(_context, _logger);
                }
                return invoiceSetupRepository;
            }
        }

        public IEmailRepository EmailRepository
        {
            get
            {
                if (emailRepository == null)
                {
                    emailRepository = new EmailRepository(_context, _logger);
                }
                return emailRepository;
            }
        }

        public IInvoiceHistoryRepository InvoiceHistoryRepository
        {
            get
            {
                if (invoiceHistoryRepository == null)
                {
                    invoiceHistoryRepository = new InvoiceHistoryRepository(_context, _logger);
                }
                return invoiceHistoryRepository;
            }
        }

        public IApproversRepository ApproversRepository
        {
            get
            {
                if (approversRepository == null)
                {
                    approversRepository = new ApproversRepository(_context, _logger);
                }
                return approversRepository;
            }
        }

        public IInvoiceUserSetupRepository InvoiceUserSetupRepository
        {
            get
            {
                if (invoiceUserSetupRepository == null)
                {
                    invoiceUserSetupRepository = new InvoiceUserSetupRepository(_context, _logger);
                }
                return invoiceUserSetupRepository;
            }
        }

        public IFormOptionsRepository FormOptionsRepository
        {
            get
            {
                if (formOptionsRepository == null)
                {
                    formOptionsRepository = new FormOptionsRepository(_context, _logger);
                }
                return formOptionsRepository;
            }
        }

        public ISetupRepository SetupRepository
        {
            get
            {
                if (setupRepository == null)
                {
                    setupRepository = new SetupRepository(_context, _logger);
                }
                return setupRepository;
            }
        }

        public IHolidayReportRepository HolidayReportRepository
        {
            get
            {
                if (holidayReportRepository == null)
                {
                    holidayReportRepository = new HolidayReportRepository(_context, _logger);
                }
                return holidayReportRepository;
            }
        }

        public ILoginRepository LoginRepository
        {
            get
            {
                if (loginRepository == null)
                {
                    loginRepository = new LoginRepository(_context, _logger);
                }
                return loginRepository;
            }
        }

        public IAARepository AARepository
        {
            get
            {
                if (aaRepository == null)
                {
                    aaRepository = new AARepository(_context, _logger);
                }
                return aaRepository;
            }
        }
        #endregion

        /// <summary>
        /// Submits the inserts, updates and deletes pending on the shared context, whichever
        /// repository made them, so call it once after all the work of a unit.
        /// </summary>
        public void Save()
        {
            _context.SubmitChanges();
        }

        /// <summary>
        /// The flag is set even when disposing is false, so the context is disposed at most once
        /// and only on the disposing path.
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
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // The class declares no finalizer; this stops one running for a derived type that adds
            // one, once the context is already released.
            GC.SuppressFinalize(this);
        }
    }
}
