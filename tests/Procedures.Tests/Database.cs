using System;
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
        public const int Port = 14341;

        public Database()
        {
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('Z-US$')");
            Server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (1, 'Fabrikam', 'TWO')");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>The unit of work of the given interface, built as DependancyContainer builds it.</summary>
        public static T Resolve<T, TImplementation>() where TImplementation : T
        {
            var container = new UnityContainer();
            container.RegisterType<ILoggingService, LoggingService>();
            container.RegisterType<T, TImplementation>();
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
