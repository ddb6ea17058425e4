/*
 * Checks that ConnectionDetails.getConnectionString takes a numeric type code and a settings
 * string of Key=value pairs, and returns the value of the key that code names, or an empty string
 * when it cannot find one.
 */
using CyvaVik.Events;
using Xunit;

namespace CyvaVik.Tests
{
    public class ConnectionDetailsTests
    {
        /// <summary>
        /// Every pair here, the last one too, ends with a semicolon; the second test shows that a
        /// final pair without one is not read.
        /// </summary>
        private const string Settings = "Data Source=db1;Initial Catalog=ACME;User ID=sa;Password=pw;FSserverType=WS;"
            + "FSserverL1=imaging;FSserverL2=secret;Path=http://127.0.0.1:8080/DocumentStore/Service1.asmx;";

        [Fact]
        public void getConnectionString_reads_each_key_by_its_type()
        {
            ConnectionDetails details = new ConnectionDetails();

            // Codes 1 to 8 name the keys in the order Settings lists them, so code 5 gives the
            // FSserverType value "WS".
            Assert.Equal("db1", details.getConnectionString(1, Settings));
            Assert.Equal("ACME", details.getConnectionString(2, Settings));
            Assert.Equal("sa", details.getConnectionString(3, Settings));
            Assert.Equal("pw", details.getConnectionString(4, Settings));
            Assert.Equal("WS", details.getConnectionString(5, Settings));
            Assert.Equal("imaging", details.getConnectionString(6, Settings));
            Assert.Equal("secret", details.getConnectionString(7, Settings));
            Assert.Equal("http://127.0.0.1:8080/DocumentStore/Service1.asmx", details.getConnectionString(8, Settings));
        }

        [Fact]
        public void getConnectionString_gives_empty_for_a_missing_key_a_key_without_semicolon_or_an_unknown_type()
        {
            ConnectionDetails details = new ConnectionDetails();

            // This string has no FSserverType key.
            Assert.Equal("", details.getConnectionString(5, "Data Source=db1;Initial Catalog=ACME;"));
            // Initial Catalog is present but has no closing semicolon, so it yields empty.
            Assert.Equal("", details.getConnectionString(2, "Data Source=db1;Initial Catalog=ACME"));
            // 9 lies past the eight known codes.
            Assert.Equal("", details.getConnectionString(9, Settings));
        }
    }
}
