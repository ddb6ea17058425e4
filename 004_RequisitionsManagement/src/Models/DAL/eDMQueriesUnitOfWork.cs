using System;
using System.Configuration;
using System.Data.Linq;
using Unity;
using mproveAnalytics;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// One database session over the users' saved queries (headers and lines) with the analytics
    /// engine. Both repositories share the same context, so a single Save commits the changes
    /// staged through either of them.
    /// </summary>
    public class eDMQueriesUnitOfWork : IeDMQueriesUnitOfWork
    {
        private ImProveAnalytics analytics;
        private eDMQueryRepository queryRepository;
        private eDMQueryDetailsRepository queryDetailsRepository;

        private DataContext _context = null;

        [InjectionConstructor]
        public eDMQueriesUnitOfWork()
            : this(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString)
        {
        }

        /// <summary>
        /// Against the given connection string, with the same read and timeout settings as the
        /// other units of work.
        /// </summary>
        public eDMQueriesUnitOfWork(string connString)
        {
            _context = new DataContext(connString);

            if (ConfigurationManager.AppSettings.Get("ApplyNoLockToReads") == "True")
                _context.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

            if (ConfigurationManager.AppSettings.Get("CommandTimeout") != "0")
                _context.CommandTimeout = Convert.ToInt32(ConfigurationManager.AppSettings.Get("CommandTimeout"));
        }

        public ImProveAnalytics Analytics
        {
            get
            {
                if (analytics == null)
                {
                    analytics = new mProveAnalytics();
                }
                return analytics;
            }
        }

        public IeDMQueryDetailsRepository QueryDetailsRepository
        {
            get
            {
                if (queryDetailsRepository == null)
                {
                    queryDetailsRepository = new eDMQueryDetailsRepository(_context);
                }
                return queryDetailsRepository;
            }
        }

        public IeDMQueryRepository QueryRepository
        {
            get
            {
                if (queryRepository == null)
                {
                    queryRepository = new eDMQueryRepository(_context);
                }
                return queryRepository;
            }
        }

        public void Save()
        {
            _context.SubmitChanges();
        }
    }
}
