/*
 * Wraps a single LINQ to SQL data context, either built here or passed in, and hands out
 * repositories that are created on first use and all share that context and the logger. Changes
 * queued through any of them are committed together by Save, and the context is released by
 * Dispose. The logger and connection-string constructors also read app settings that can switch
 * reads to uncommitted isolation and set a command timeout.
 */
using System;
using System.Configuration;
using System.Web;
using Unity;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class ExpenseUnitOfWork : IDisposable, IExpenseUnitOfWork
    {
        #region Fields

        /// <summary>
        /// Each repository field stays null until its property is first read, so a unit of work
        /// only builds the repositories a caller actually touches.
        /// </summary>
        private ExpenseRepository expenseRepository;
        private ExpenseLineRepository expenseLineRepository;
        private ExpenseApprovalsRepository expenseApprovalsRepository;
        private ExpenseFavouriteItemRepository expenseFavouriteItemRepository;
        private ExpenseTypesRepository expenseTypesRepository;
        private CustomerRepository customerRepository;
        private ExpenseCommentsRepository expenseCommentsRepository;
        private ExpenseLineCommentsRepository expenseLineCommentsRepository;
        private ExpensesAttachmentsRepository expensesAttachmentsRepository;
        private ExpenseSetupRepository expenseSetupRepository;
        private ExpenseUserSetupRepository expenseUserSetupRepository;
        /// <summary>
        /// Set only by the injection constructor; the other two constructors leave it null, and
        /// repositories built from them receive a null logger.
        /// </summary>
        private ILoggingService _logger;

        /// <summary>
        /// Every repository gets this same context, so its change tracking spans all of them until
        /// Save runs.
        /// </summary>
        private ExpenseDataModelDataContext _context = null;
        private bool disposed = false;
        #endregion

        #region Constructors
        /// <summary>
        /// Unity calls this constructor when it resolves the unit of work, supplying the logger.
        /// </summary>
        [InjectionConstructor]
        public ExpenseUnitOfWork(ValriTix.Shared.Interfaces.ILoggingService logger)
        {
            _logger = logger;
            _context = new ExpenseDataModelDataContext();
            // The setting must equal "True" exactly, because the string comparison is
            // case-sensitive; the SET command is sent through the context straight away.
            if (ConfigurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
            // Any value other than "0" is parsed. A missing key gives null, which passes this test
            // and converts to 0. A non-numeric value makes Convert.ToInt32 throw, so construction
            // fails. For example, "120" gives a 120-second timeout.
            if (ConfigurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(ConfigurationManager.AppSettings.Get("CommandTimeout"));
        }

        /// <summary>
        /// Uses the caller's context as it is, with no settings applied and no logger. Dispose
        /// still disposes this context, so the caller should not keep using it afterwards.
        /// </summary>
        public ExpenseUnitOfWork(ExpenseDataModelDataContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Same settings as the injection constructor, but the context connects with the given
        /// connection string.
        /// </summary>
        public ExpenseUnitOfWork(string connString)
        {
            _context = new ExpenseDataModelDataContext(connString);
            if (ConfigurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
            if (ConfigurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(ConfigurationManager.AppSettings.Get("CommandTimeout"));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Builds the repository on the first get and caches it, so later gets return the same
        /// instance bound to the shared context.
        /// </summary>
        public IExpenseRepository ExpenseRepository
        {
            get
            {
                if (expenseRepository == null)
                {
                    expenseRepository = new ExpenseRepository(_context, _logger);
                }
                return expenseRepository;
            }
        }

        public IExpenseLineRepository ExpenseLineRepository
        {
            get
            {
                if (expenseLineRepository == null)
                {
                    expenseLineRepository = new ExpenseLineRepository(_context, _logger);
                }
                return expenseLineRepository;
            }
        }

        public IExpenseApprovalsRepository ExpenseApprovalsRepository
        {
            get
            {
                if (expenseApprovalsRepository == null)
                {
                    expenseApprovalsRepository = new ExpenseApprovalsRepository(_context, _logger);
                }
                return expenseApprovalsRepository;
            }
        }

        public IExpenseFavouriteItemRepository ExpenseFavouriteItemRepository
        {
            get
            {
                if (expenseFavouriteItemRepository == null)
                {
                    expenseFavouriteItemRepository = new ExpenseFavouriteItemRepository(_context, _logger);
                }
                return expenseFavouriteItemRepository;
            }
        }

        public IExpenseTypesRepository ExpenseTypesRepository
        {
            get
            {
                if (expenseTypesRepository == null)
                {
                    expenseTypesRepository = new ExpenseTypesRepository(_context, _logger);
                }
                return expenseTypesRepository;
            }
        }

        public ICustomerRepository CustomerRepository
        {
            get
            {
                if (customerRepository == null)
                {
                    customerRepository = new CustomerRepository(_context, _logger);
                }
                return customerRepository;
            }
        }

        public IExpenseCommentsRepository ExpenseCommentsRepository
        {
            get
            {
                if (expenseCommentsRepository == null)
                {
                    expenseCommentsRepository = new ExpenseCommentsRepository(_context, _logger);
                }
                return expenseCommentsRepository;
            }
        }

        public IExpenseLineCommentsRepository ExpenseLineCommentsRepository
        {
            get
            {
                if (expenseLineCommentsRepository == null)
                {
                    expenseLineCommentsRepository = new ExpenseLineCommentsRepository(_context, _logger);
                }
                return expenseLineCommentsRepository;
            }
        }

        public IExpensesAttachmentsRepository ExpensesAttachmentsRepository
        {
            get
            {
                if (expensesAttachmentsRepository == null)
                {
                    expensesAttachmentsRepository = new ExpensesAttachmentsRepository(_context, _logger);
                }
                return expensesAttachmentsRepository;
            }
        }

        public IExpenseSetupRepository ExpenseSetupRepository
        {
            get
            {
                if (expenseSetupRepository == null)
                {
                    expenseSetupRepository = new ExpenseSetupRepository(_context, _logger);
                }
                return expenseSetupRepository;
            }
        }

        public IExpenseUserSetupRepository ExpenseUserSetupRepository
        {
            get
            {
                if (expenseUserSetupRepository == null)
                {
                    expenseUserSetupRepository = new ExpenseUserSetupRepository(_context, _logger);
                }
                return expenseUserSetupRepository;
            }
        }
        #endregion
        /// <summary>
        /// A single SubmitChanges sends every pending insert, delete and update from all
        /// repositories sharing this context; any exception it raises reaches the caller.
        /// </summary>
        public void Save()
        {
            _context.SubmitChanges();
        }

        /// <summary>
        /// The context is disposed only when disposing is true and only on the first call. The flag
        /// is set afterwards, so repeated Dispose calls do nothing.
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
            // Finalization is suppressed because the context has already been released.
            GC.SuppressFinalize(this);
        }
    }
}
