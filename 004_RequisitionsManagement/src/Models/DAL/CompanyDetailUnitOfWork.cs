/*
 * Groups a set of repositories over one LINQ to SQL data context, so they all read and write
 * through the same connection and settings. The injection constructor builds a default context and
 * applies two app settings: it can switch the session to read-uncommitted isolation, and it can
 * override the command timeout. Each repository property creates its repository on first access,
 * passing in the current context and logger, and returns that same instance afterward. Disposing
 * the unit of work disposes the context that every repository created from it depends on.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;

namespace RequisitionsManagement.Models.DAL
{
    public class CompanyDetailUnitOfWork : IDisposable, ICompanyDetailUnitOfWork
    {
        /// <summary>
        /// Every repository property hands out this one context, so all their queries share its
        /// connection, isolation level and timeout.
        /// </summary>
        private CompanyDetailDataModelDataContext _context = null;
        private bool disposed = false;
        private ICompanyDetailRepository _companyDetailRepository;
        private INotesRepository _notesRepository;
        private ICompanyDetailRepositoryII _companyDetailRepositoryII;
        private ICompanyDetailRepositoryIII _companyDetailRepositoryIII;
        private ICompanyDetailRepositoryIV _companyDetailRepositoryIV;
        private ICompanyDetailRepositoryV _companyDetailRepositoryV;
        private IPOPDetailsRepository _pOPDetailsRepository;
        private IInvoiceApproveSubmitRepository _invoiceApproveSubmitRepository;
        private IInvoiceApprovalsGLCodesRepository _invoiceApprovalsGLCodesRepository;
        private IConfigurationManager _configurationManager;
        /// <summary>
        /// Only the injection constructor assigns this. The other two constructors leave it null,
        /// and so do the repositories built from it.
        /// </summary>
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private ILoggingService _logger;

        [Unity.InjectionConstructor]
        public CompanyDetailUnitOfWork(IConfigurationManager configurationManager, IInvoiceUnitOfWork invoiceUnitOfWork, ILoggingService logger)
        {
            // The isolation command runs at once on this new context's connection. It only runs
            // when the setting equals "True" exactly, so "true" keeps the default isolation. Any
            // timeout value other than "0" goes through Convert.ToInt32: a missing setting gives
            // null and so 0, while non-numeric text throws.
            _context = new CompanyDetailDataModelDataContext();
            _logger = logger;
            _configurationManager = configurationManager;
            _invoiceUnitOfWork = invoiceUnitOfWork;

            // set no lock based on configuration value
            if (configurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            // set command timeout based on configuration value
            if (configurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(configurationManager.AppSettings.Get("CommandTimeout"));
        }

        /// <summary>
        /// Uses the caller's context as is and applies neither app setting. The configuration
        /// manager and invoice unit of work stay null here, so CompanyDetailRepository and
        /// InvoiceApprovalsGLCodesRepository receive null for them.
        /// </summary>
        public CompanyDetailUnitOfWork(CompanyDetailDataModelDataContext context, ILoggingService logger)
        {
            _context = context;
            _logger = logger;
        }

        /// <summary>
        /// Applies the same two app settings as the injection constructor, but to a context on the
        /// given connection string. The configuration manager is read here and not stored, so the
        /// repositories that take it receive null.
        /// </summary>
        public CompanyDetailUnitOfWork(string connString, IConfigurationManager configurationManager, ILoggingService logger)
        {
            _context = new CompanyDetailDataModelDataContext(connString);

            // set no lock based on configuration value
            if (configurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            // set command timeout based on configuration value
            if (configurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(configurationManager.AppSettings.Get("CommandTimeout"));

            _logger = logger;
        }

        public string ConnectionString
        {
            get 
            {
                // Gives an empty string instead of throwing when no context has been set.
                return (_context != null) ? _context.Connection.ConnectionString : String.Empty;
            }
            set
            {
                // Repositories already cached keep the previous context. The new context gets
                // neither the isolation command nor the timeout setting, and the previous context
                // is not disposed here.
                _context = new CompanyDetailDataModelDataContext(value);
            }
        }

        public ICompanyDetailRepository CompanyDetailRepository
        {
            get
            {
                if (_companyDetailRepository == null)
                {
                    // Of the repositories, only this one and the GL codes repository also receive
                    // the configuration manager and the invoice unit of work.
                    _companyDetailRepository = new CompanyDetailRepository(_context, _invoiceUnitOfWork, _configurationManager, _logger);
                }
                return _companyDetailRepository;
            }
        }

        public IPOPDetailsRepository POPDetailsRepository
        {
            get
            {
                if (_pOPDetailsRepository == null)
                {
                    _pOPDetailsRepository = new POPDetailsRepository(_context, _logger);
                }
                return _pOPDetailsRepository;
            }
        }


        public IInvoiceApproveSubmitRepository InvoiceApproveSubmitRepository
        {
            get
            {
                if (_invoiceApproveSubmitRepository == null)
                {
                    _invoiceApproveSubmitRepository = new InvoiceApproveSubmitRepository(_context, _logger);
                }
                return _invoiceApproveSubmitRepository;
            }
        }          


        public INotesRepository NotesRepository
        {
            get
            {
                if (_notesRepository == null)
                {
                    _notesRepository = new NotesRepository(_context, _logger);
                }
                return _notesRepository;
            }
        }

        public ICompanyDetailRepositoryII CompanyDetailRepositoryII
        {
            get
            {
                if (_companyDetailRepositoryII == null)
                {
                    _companyDetailRepositoryII = new CompanyDetailRepositoryII(_context, _logger);
                }
                return _companyDetailRepositoryII;
            }
        }


        public IInvoiceApprovalsGLCodesRepository InvoiceApprovalsGLCodesRepository
        {
            get
            {
                if (_invoiceApprovalsGLCodesRepository == null)
                {
                    // Passes this unit of work itself, so this repository is built with a
                    // reference back to the object that owns its context.
                    _invoiceApprovalsGLCodesRepository = new InvoiceApprovalsGLCodesRepository(_context, _configurationManager, this , _invoiceUnitOfWork, _logger);
                }
                return _invoiceApprovalsGLCodesRepository;
            }
        }

        public ICompanyDetailRepositoryIII CompanyDetailRepositoryIII
        {
            get
            {
                if (_companyDetailRepositoryIII == null)
                {
                    _companyDetailRepositoryIII = new CompanyDetailRepositoryIII(_context, _logger);
                }
                return _companyDetailRepositoryIII;
            }
        }

        public ICompanyDetailRepositoryIV CompanyDetailRepositoryIV
        {
            get
            {
                if (_companyDetailRepositoryIV == null)
                {
                    _companyDetailRepositoryIV = new CompanyDetailRepositoryIV(_context, _logger);
                }
                return _companyDetailRepositoryIV;
            }
        }

        public ICompanyDetailRepositoryV CompanyDetailRepositoryV
        {
            get
            {
                if (_companyDetailRepositoryV == null)
                {
                    _companyDetailRepositoryV = new CompanyDetailRepositoryV(_context, _logger);
                }
                return _companyDetailRepositoryV;
            }
        }

        /// <summary>
        /// Only the disposing path touches the context. The flag is set even when disposing is
        /// false, so a later call with true will not dispose the context either.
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
            GC.SuppressFinalize(this);
        }
    }
}
