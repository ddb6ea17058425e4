using System;
using System.IO;
using RequisitionsManagement;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Data.Sales.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, with the schema and this data layer's
    /// tables; the units of work are built as DependancyContainer builds them. Each test makes its
    /// own rows.
    /// </summary>
    public class SalesDatabase : IDisposable
    {
        public const int Port = 14340;

        public SalesDatabase()
        {
            Server = SqlServerStandIn.OnPort(Port);
            DependancyContainer.Initialise();
        }

        public SqlServerStandIn Server { get; private set; }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("Sales database")]
    public class SalesDatabaseCollection : ICollectionFixture<SalesDatabase>
    {
    }
}
