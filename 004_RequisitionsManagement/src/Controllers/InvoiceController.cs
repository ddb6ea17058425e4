/*
 * Builds an MVC controller for invoices whose responses are never cached, since OutputCache sets
 * NoStore and a zero duration. It takes seven collaborators through its constructor. The logger
 * goes to BaseController, and the other six are null-checked and stored in read-only fields, so
 * any instance method can rely on them being non-null once construction succeeds.
 */
using System;
using System.Web.Mvc;
using log4net;
using mproveAnalytics;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;

namespace RequisitionsManagement.Controllers
{
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// These readonly fields are assigned only in the constructor, so each keeps the injected
        /// instance for the controller's lifetime.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly IConfigurationManager _configurationManager;
        private readonly IEMailsHandler _emailHandler;

        /// <summary>
        /// The logger is handed to BaseController unchanged, while the six remaining parameters are
        /// validated below.
        /// </summary>
        public InvoiceController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, IConfigurationManager configurationManager, IEMailsHandler eMailsHandler, ILoggingService logger)
            : base(logger)
        {
            // Each missing dependency fails construction at once with a ValriTixException that
            // wraps an ArgumentNullException naming the parameter, rather than failing later
            // inside an action.
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            // When several arguments are null, only the first in this check order is reported.
            // Here configurationManager is checked before queriesUnitOfWork, unlike their
            // parameter order.
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (configurationManager == null) throw new ValriTixException(new ArgumentNullException("configurationManager"));
            if (queriesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (eMailsHandler == null) throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            // Fields are assigned only after all six checks pass. A thrown check means no
            // controller instance is ever returned to the caller.
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _configurationManager = configurationManager;
            _queriesUnitOfWork = queriesUnitOfWork;
            _emailHandler = eMailsHandler;
        }
    }
}
