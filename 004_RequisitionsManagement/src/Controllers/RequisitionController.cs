/*
 * Builds a requisition MVC controller from six injected data and service dependencies plus a
 * logger, rejecting any null one before storing them in readonly fields for the actions to use.
 * The logger goes straight to the base controller, and the class attribute turns off output
 * caching so each response is produced afresh.
 */
namespace RequisitionsManagement.Controllers
{
    #region Using Directives

    using System;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using System.Web.Mvc;
    using System.Xml.XPath;

    using ValriTix.Shared;
    using ValriTix.Shared.Interfaces;

    using mproveAnalytics;

    using RequisitionsManagement.Common;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using RequisitionsManagement.Utils;

    #endregion

    /// <summary>
    /// This is the main controller for managing all Requisition operations
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public partial class RequisitionController : BaseController
    {
        #region Fields

        /// <summary>
        /// Readonly fields are set only in the constructor, so each keeps the instance it was given
        /// for the controller's lifetime.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly IEMailsHandler _eMailsHandler;
        private readonly IConfigurationManager _configurationManager;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The logger is handed to the base constructor and is not null-checked here, unlike the
        /// other six arguments.
        /// </summary>
        public RequisitionController(
            IUnitOfWork unitOfWork,
            IInvoiceUnitOfWork invoiceUnitOfWork,
            ICompanyDetailUnitOfWork companyDetailUnitOfWork,
            IeDMQueriesUnitOfWork queriesUnitOfWork,
            IEMailsHandler eMailsHandler,
            IConfigurationManager configurationManager, 
            ILoggingService logger)
            : base(logger)
        {
            // Each missing argument is wrapped in a ValriTixException around an
            // ArgumentNullException naming the parameter, so callers catch the wrapper type rather
            // than ArgumentNullException itself.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));

            // Checks run in parameter order and the first failure throws, so if both unitOfWork
            // and eMailsHandler are null, only unitOfWork is named.
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));

            if (companyDetailUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));

            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));

            if (eMailsHandler == null)
                throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            if (configurationManager == null)
                throw new ValriTixException(new ArgumentNullException("configurationManager"));

            // Assignment happens only after every check has passed; the order of these assignments
            // differs from the fields' but has no effect.
            _unitOfWork = unitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _eMailsHandler = eMailsHandler;
            _configurationManager = configurationManager;
        }

        #endregion
    }
}
