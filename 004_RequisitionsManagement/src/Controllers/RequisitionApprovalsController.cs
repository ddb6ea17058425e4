/*
 * Builds a requisition-approvals MVC controller from six injected services plus a logger. It
 * refuses construction when any of the six is null and otherwise keeps each one in a readonly
 * field. The logger goes straight to the base constructor without a check here. The zero-duration,
 * NoStore output-cache setting on the class tells clients and proxies not to store its responses.
 */
using System;
using System.Transactions;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using mproveAnalytics;

namespace RequisitionsManagement.Controllers
{
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public partial class RequisitionApprovalsController : BaseController
    {
        /// <summary>
        /// These readonly fields are assigned only after every check has passed, so a controller
        /// built through this constructor holds no null service.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly IEMailsHandler _eMailsHandler;
        private readonly IConfigurationManager _configurationManager;

        /// <summary>
        /// The checks run in parameter order and stop at the first null. For example, if both
        /// eMailsHandler and configurationManager are null, the exception names eMailsHandler.
        /// </summary>
        public RequisitionApprovalsController(IUnitOfWork unitOfWork, 
                                              IInvoiceUnitOfWork invoiceUnitOfWork,
                                              ICompanyDetailUnitOfWork companyDetailUnitOfWork,
                                              IeDMQueriesUnitOfWork queriesUnitOfWork,
                                              IEMailsHandler eMailsHandler,
                                              IConfigurationManager configurationManager,
                                              ILoggingService logger)
            : base(logger)
        {
            #region Verifications

            // Each null argument is wrapped in a ValriTixException with an ArgumentNullException
            // inside that names the parameter. Handlers that catch ValriTixException see these
            // failures too.
            if (unitOfWork == null)
                throw
                    new ValriTixException(new ArgumentNullException("unitOfWork"));

            if (invoiceUnitOfWork == null)
                throw
                    new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));

            if (companyDetailUnitOfWork == null)
                throw
                    new ValriTixException(
                        new ArgumentNullException("companyDetailUnitOfWork"));

            if (queriesUnitOfWork == null)
                throw
                    new ValriTixException(
                        new ArgumentNullException("queriesUnitOfWork"));

            if (eMailsHandler == null)
                throw
                    new ValriTixException(new ArgumentNullException("eMailsHandler"));

            // This check is the last one, so reaching the assignments below means all six services
            // are non-null.
            if (configurationManager == null)
                throw
                    new ValriTixException(new ArgumentNullException("configurationManager"));

            #endregion Verifications

            // The assignments are in a different order from the fields, but the order has no
            // effect, since no assignment reads another field.
            _unitOfWork = unitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _configurationManager = configurationManager;
            _eMailsHandler = eMailsHandler;
            _invoiceUnitOfWork = invoiceUnitOfWork;
        }
    }
}
