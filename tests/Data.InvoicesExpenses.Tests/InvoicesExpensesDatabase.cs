using System;
using System.IO;
using RequisitionsManagement;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Data.InvoicesExpenses.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names (the units of work read
    /// DYNAMICSConnectionString as the program does), with the schema and the tables of the
    /// invoice, expense and login classes. One serves every test here; each test makes its own rows.
    /// </summary>
    public class InvoicesExpensesDatabase : IDisposable
    {
        public const int Port = 14339;

        public InvoicesExpensesDatabase()
        {
            Server = SqlServerStandIn.OnPort(Port);
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>
        /// A unit of work as the program's start builds it.
        /// </summary>
        public static T Resolve<T>()
        {
            DependancyContainer.Initialise();
            return DependancyContainer.Resolve<T>();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<InvoicesExpensesDatabase>
    {
    }
}
