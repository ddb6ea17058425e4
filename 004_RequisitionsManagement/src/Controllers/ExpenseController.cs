using System;
using System.Data.Linq;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using mproveAnalytics;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// An ExpenseController stands between the view and the rules layer dealing with model rules of expenses system.
    /// </summary>
    [OutputCache(Duration = 0, VaryByParam = "*", NoStore = true)]
    public partial class ExpenseController : BaseController
    {
        #region Fields

        /// <summary>
        /// These fields are readonly and set only in the constructor, so after construction none of
        /// them is ever null for the controller's lifetime.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IEMailsHandler _eMailsHandler;
        private readonly IConfigurationManager _configurationManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ExpenseController class.
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="invoiceUnitOfWork"></param>
        /// <param name="expenseUnitOfWork"></param>
        /// <param name="queriesUnitOfWork"></param>
        /// <param name="configurationManager">injected IConfigurationManager</param>
        /// <param name="eMailsHandler"></param>
        /// <param name="companyDetailUnitOfWork"></param>
        /// <param name="logger"></param>
        public ExpenseController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork,
                                IeDMQueriesUnitOfWork queriesUnitOfWork, IConfigurationManager configurationManager, IEMailsHandler eMailsHandler, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            // Every dependency is checked before any field is assigned, so a missing one stops
            // construction and no controller is left half built. Each null is wrapped in a
            // ValriTixException around an ArgumentNullException that carries the parameter name,
            // so callers see the shared exception type and can still find which argument was
            // missing.
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (expenseUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (queriesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (eMailsHandler == null) throw new ValriTixException(new ArgumentNullException("eMailsHandler"));
            // The checks run in a different order from the parameter list, so when several
            // dependencies are null the first one named here is the one reported. The logger is
            // not checked here; it goes straight to the base constructor.
            if (configurationManager == null) throw new ValriTixException(new ArgumentNullException("configurationManager"));

            // The fields are assigned only after every check has passed, so no field is set for an
            // instance whose construction fails.
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _eMailsHandler = eMailsHandler;
            _configurationManager = configurationManager;
        }

        #endregion
    }
}
