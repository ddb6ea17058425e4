using System.Web.UI;
using Unity;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using System;

namespace RequisitionsManagement
{
    /// <summary>
    /// Static holder for the Unity container. Both Resolve methods throw until Initialise has set
    /// _container.
    /// </summary>
    public static class DependancyContainer
    {
        #region Properties and Constructor
        private static IUnityContainer _container;
        #endregion

        #region Methods
        /// <summary>
        /// Builds the Unity Container and sets the MVC Resolver
        /// </summary>
        public static void Initialise()
        {
            _container = BuildUnityContainer();
            // Once this resolver is set, MVC builds controllers through the container, so their
            // constructor interfaces must be registered here.
            System.Web.Mvc.DependencyResolver.SetResolver(new Unity.Mvc3.UnityDependencyResolver(_container));
        }

        /// <summary>
        /// Resolves a type in the container using the type
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <returns>Type</returns>
        public static T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        public static T Resolve<T>(string name)
        {
            return _container.Resolve<T>(name);
        }

        /// <summary>
        /// Builds the Unity container adding the types
        /// </summary>
        /// <returns>IUnityContainer</returns>
        private static IUnityContainer BuildUnityContainer()
        {
            var container = new UnityContainer();

            BuildUtilities(container);
            BuildUnitOfWork(container);
            BuildRepositories(container);
            // Every registration maps a distinct type, so the order of these calls does not change
            // what resolves.
            BuildControllers(container);

            return container;
        }

        /// <summary>
        /// Adds Utilities types to the container
        /// </summary>
        /// <param name="container">Container to update</param>
        private static void BuildUtilities(IUnityContainer container)
        {
            // No lifetime manager is given, so each resolve creates a new instance. Every
            // controller therefore gets its own logger, wrappers and units of work.
            container.RegisterType<ILoggingService, LoggingService>();
            container.RegisterType<IHttpContextWrapper, HttpContextBaseWrapper>();
            container.RegisterType<IHttpServerUtilityWrapper, HttpServerUtilityBaseWrapper>();
            container.RegisterType<IHttpRequestWrapper, HttpRequestWrapper>();
            container.RegisterType<IHttpSessionWrapper, HttpSessionWrapper>();
            container.RegisterType<IConfigurationManager, ConfigurationManagerWrapper>();
            container.RegisterType<IEMailsHandler,EMailsHandler>();
        }

        /// <summary>
        /// Adds UnitOfWork types to the container
        /// </summary>
        /// <param name="container">Container to update</param>
        private static void BuildUnitOfWork(IUnityContainer container)
        {
            // Each unit of work is transient too, so two objects resolved separately never share
            // one.
            container.RegisterType<IUnitOfWork, UnitOfWork>();
            container.RegisterType<IInvoiceUnitOfWork, InvoiceUnitOfWork>();
            container.RegisterType<IExpenseUnitOfWork, ExpenseUnitOfWork>();
            container.RegisterType<ISalesUnitOfWork, SalesUnitOfWork>();
            container.RegisterType<IeDMQueriesUnitOfWork, eDMQueriesUnitOfWork>();
            container.RegisterType<ICompanyDetailUnitOfWork, CompanyDetailUnitOfWork>();
        }

        /// <summary>
        /// Adds Repository types to the container
        /// </summary>
        /// <param name="container">Container to update</param>
        private static void BuildRepositories(IUnityContainer container)
        {
        }

        /// <summary>
        /// Adds Controller types to the container
        /// </summary>
        /// <param name="container">Container to update</param>
        private static void BuildControllers(IUnityContainer container)
        {
            //The ephemeral transientMode will use a new instance for each object that depends on the interface
            container.RegisterType(typeof(System.Web.Mvc.Controller));
        }
        #endregion
    }
}
