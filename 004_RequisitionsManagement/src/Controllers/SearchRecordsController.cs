/*
 * Constructor half of a partial MVC controller for searching records. It receives six unit-of-work
 * services, a configuration manager and a logger through its constructor. It rejects any null
 * service and keeps each one in a readonly field. The OutputCache attribute, with NoStore and a
 * zero duration varying by every parameter, stops responses from the class's actions being cached.
 */
namespace RequisitionsManagement.Controllers
{
    using System.Web.Mvc;
    using ValriTix.Shared;
    using System;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using RequisitionsManagement.ExtensionMethods;
    using System.Web;
    using ValriTix.Shared.Interfaces;

    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// These fields are set only in the constructor and, because of its null checks, are never
        /// null afterwards. Being readonly, they cannot be reassigned once the instance is built.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IConfigurationManager _configurationManager;

        /// <summary>
        /// Mutable per-instance state that starts as an empty string rather than null, so string
        /// operations on it do not need a null check.
        /// </summary>
        private string StrExpenseID = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRecordsController"/> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="queriesUnitOfWork">The queries unit of work.</param>
        /// <param name="expenseUnitOfWork">The expense unit of work.</param>
        /// <param name="salesUnitOfWork">The sales unit of work.</param>
        /// <param name="invoiceUnitOfWork">The invoice unit of work.</param>
        /// <param name="companyDetailUnitOfWork">The company detail unit of work.</param>
        /// <param name="configurationManager">The configuration manager.</param>
        /// <param name="logger">The logger.</param>
        public SearchRecordsController(IUnitOfWork unitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ISalesUnitOfWork salesUnitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IConfigurationManager configurationManager, ILoggingService logger)
            : base(logger)
        {
            // The checks run in order and throw at the first null service. Each wraps an
            // ArgumentNullException, named after the parameter, inside a ValriTixException, so
            // callers see the shared exception type.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (expenseUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (salesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (configurationManager == null)
                throw new ValriTixException(new ArgumentNullException("configurationManager"));

            // Fields are assigned only after every check has passed, so a constructed instance
            // always holds all seven services.
            _unitOfWork = unitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _configurationManager = configurationManager;
        }
    }
}
