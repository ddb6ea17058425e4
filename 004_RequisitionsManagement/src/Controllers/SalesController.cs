/*
 * Declares the dependency fields and constructor of the partial SalesController, which receives
 * its data-access units of work, email handler, configuration manager and logging service through
 * constructor injection. The constructor hands the logger to BaseController, rejects a null for
 * any of the other eight services with an ValriTixException, and only then stores them in readonly
 * fields. Each field is therefore set once, before any action method on the instance can run.
 */
using System;
using System.Data.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

using mproveAnalytics;
using RequisitionsManagement.ActionResults;

namespace RequisitionsManagement.Controllers
{
    public partial class SalesController : BaseController
    {
        #region Fields
        /// <summary>
        /// These fields are readonly, so they can be assigned only in the constructor, and each is
        /// non-null once construction succeeds.
        /// </summary>
        readonly IUnitOfWork _unitOfWork;
        readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        readonly ISalesUnitOfWork _salesUnitOfWork;
        readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        readonly IEMailsHandler _eMailsHandler;
        readonly IConfigurationManager _configurationManager;
        readonly IExpenseUnitOfWork _expenseUnitOfWork;
        #endregion
        
        #region Constructor
        /// <summary>
        /// The base(logger) call runs before this body, so the logger reaches BaseController before
        /// any of the eight checks below, and those checks do not test it.
        /// </summary>
        public SalesController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ISalesUnitOfWork salesUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork,
            ICompanyDetailUnitOfWork companyDetailUnitOfWork,
            IExpenseUnitOfWork expenseUnitOfWork,
            IEMailsHandler eMailsHandler, IConfigurationManager configurationManager, ILoggingService logger) 
            : base(logger)
        {
            // Checks run in parameter order and stop at the first null, so only the first missing
            // service is reported. Each failure is an ValriTixException wrapping an
            // ArgumentNullException whose parameter name identifies the service.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException(@"unitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException(@"invoiceUnitOfWork"));
            if (salesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException(@"salesUnitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException(@"queriesUnitOfWork"));
            if (companyDetailUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException(@"companyDetailUnitOfWork"));
            if (expenseUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException(@"expenseUnitOfWork"));
            if (eMailsHandler == null)
                throw new ValriTixException(new ArgumentNullException(@"eMailsHandler"));
            if (configurationManager == null)
                throw new ValriTixException(new ArgumentNullException(@"configurationManager"));
            // The stores run only after all eight checks pass. Their order has no effect, because
            // none of them depends on another.
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _configurationManager = configurationManager;
            _expenseUnitOfWork = expenseUnitOfWork;
            _eMailsHandler = eMailsHandler;
        }

        #endregion
    }
}
