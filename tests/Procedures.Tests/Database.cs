using System;
using RequisitionsManagement;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Unity;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;

namespace Procedures.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names (the units of work read
    /// DYNAMICSConnectionString as the program does), with the schema, the procedures' tables and a
    /// company whose functional currency is Z-US$.
    /// </summary>
    public class Database : IDisposable
    {
        public const int Port = 14343;

        public Database()
        {
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('Z-US$')");
            Server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (1, 'Fabrikam', 'TWO')");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>A unit of work, built as DependancyContainer registers them and what they take.</summary>
        public static T Resolve<T>()
        {
            var container = new UnityContainer();
            container.RegisterType<ILoggingService, LoggingService>();
            container.RegisterType<IConfigurationManager, ConfigurationManagerWrapper>();
            container.RegisterType<IUnitOfWork, UnitOfWork>();
            container.RegisterType<IInvoiceUnitOfWork, InvoiceUnitOfWork>();
            container.RegisterType<IExpenseUnitOfWork, ExpenseUnitOfWork>();
            container.RegisterType<ISalesUnitOfWork, SalesUnitOfWork>();
            container.RegisterType<ICompanyDetailUnitOfWork, CompanyDetailUnitOfWork>();
            return container.Resolve<T>();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [Xunit.CollectionDefinition("stand-in")]
    public class StandInCollection : Xunit.ICollectionFixture<Database>
    {
    }
}
