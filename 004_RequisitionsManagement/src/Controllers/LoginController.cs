/*
 * Login controller constructor that receives four unit-of-work objects and an HTTP context
 * wrapper, throws if any is null, and keeps them in read-only fields; the logger goes straight to
 * BaseController without a check here.
 */
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace RequisitionsManagement.Controllers
{
    public partial class LoginController : BaseController
    {
        /// <summary>
        /// Each of these fields is set once in the constructor and cannot be reassigned, so none is
        /// null once construction succeeds.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        private readonly IHttpContextWrapper _httpContect;

        /// <summary>
        /// The base constructor receives logger before this body runs. The checks follow parameter
        /// order, so if both unitOfWork and httpContect are null, only unitOfWork is reported.
        /// </summary>
        public LoginController(IUnitOfWork unitOfWork,
            IInvoiceUnitOfWork invoiceUnitOfWork,
            IExpenseUnitOfWork expenseUnitOfWork,
            ISalesUnitOfWork salesUnitOfWork,
            IHttpContextWrapper httpContect,
            ILoggingService logger)
            : base(logger)
        {
            // Each null argument is wrapped in ValriTixException, so callers catching that type see
            // the inner ArgumentNullException carrying the parameter name.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (expenseUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (salesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            if (httpContect == null)
                throw new ValriTixException(new ArgumentNullException("httpContect"));
            // Assignment starts only after all five checks pass.
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _httpContect = httpContect;
        }
    }
}
