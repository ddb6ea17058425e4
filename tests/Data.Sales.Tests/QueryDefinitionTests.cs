/*
 * Tests saved queries and their lines through the queries unit of work on the sales database
 * fixture. Each test writes through one resolved unit and reads through another, so the results
 * come from the database and not from objects the first unit is tracking. The first test saves a
 * header and two lines by Insert. The second starts from rows added by SQL, then changes one line
 * and deletes a query in a single Save.
 */
using System;
using System.Linq;
using mproveAnalytics;
using RequisitionsManagement;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Data.Sales.Tests
{
    [Collection("Sales database")]
    public class QueryDefinitionTests
    {
        private readonly SalesDatabase _database;
        private readonly SqlServerStandIn _server;

        public QueryDefinitionTests(SalesDatabase database)
        {
            _database = database;
            _server = database.Server;
        }

        private IeDMQueriesUnitOfWork NewUnit()
        {
            return DependancyContainer.Resolve<IeDMQueriesUnitOfWork>();
        }

        [Fact]
        public void A_query_saved_with_its_lines_is_read_back()
        {
            var unit = NewUnit();
            eDMQuery header = unit.QueryRepository.CreateInstance();
            header.USERID = "ANNA";
            header.QueryName = "Open sales";
            header.QueryObject = "3";
            unit.QueryRepository.Insert(header);
            unit.QueryDetailsRepository.Insert(new eDMQueryDetails { USERID = "ANNA", QueryName = "Open sales", LineNumber = 2, FieldName = "Vendor ID", QueryType = 1, QueryOperation = 0, LinkOperation = 1, FromDate = new DateTime(1900, 1, 1), ToDate = new DateTime(1900, 1, 1), FromString = "V100", ToString = "" });
            unit.QueryDetailsRepository.Insert(new eDMQueryDetails { USERID = "ANNA", QueryName = "Open sales", LineNumber = 3, FieldName = "Document Amount", QueryType = 2, QueryOperation = 1, FromDate = new DateTime(1900, 1, 1), ToDate = new DateTime(1900, 1, 1), FromDecimal = 10.5m, ToDecimal = 99.25m, FromString = "", ToString = "" });
            unit.Save();

            var reader = NewUnit();
            // Trim in the predicates lets the match ignore trailing spaces in the stored keys.
            eDMQuery saved = reader.QueryRepository.Get(q => q.USERID.Trim() == "ANNA" && q.QueryName.Trim() == "Open sales", null).Single();
            var lines = reader.QueryDetailsRepository.Get(q => q.USERID.Trim() == "ANNA" && q.QueryName.Trim() == "Open sales", ls => ls.OrderBy(l => l.LineNumber)).ToList();

            // QueryObject is compared after Trim, so padding in the stored value does not matter.
            Assert.Equal("3", saved.QueryObject.Trim());
            Assert.Equal(new short[] { 2, 3 }, lines.Select(l => l.LineNumber).ToArray());
            Assert.Equal("V100", lines[0].FromString);
            Assert.Equal(1, lines[0].LinkOperation);
            Assert.Equal(99.25m, lines[1].ToDecimal);
            // Dates set to 1900-01-01 are expected to come back unchanged.
            Assert.Equal(new DateTime(1900, 1, 1), lines[1].FromDate);
        }

        [Fact]
        public void A_changed_line_and_a_deleted_query_are_saved_by_one_Save()
        {
            // The rows are added by SQL, so the unit starts from what it reads rather than from
            // objects it inserted itself.
            _server.Execute("INSERT INTO eDMQuery (USERID, QueryName, QueryObject) VALUES (@p0, @p1, @p2)", "BEN", "Old", "1");
            _server.Execute("INSERT INTO eDMQuery (USERID, QueryName, QueryObject) VALUES (@p0, @p1, @p2)", "BEN", "Kept", "1");
            _server.Execute("INSERT INTO eDMQueryDetails (USERID, QueryName, LineNumber, FieldName, QueryType, QueryOperation, LinkOperation, FromDate, ToDate, FromDecimal, ToDecimal) VALUES (@p0, @p1, 2, 'Status', 1, 0, 0, @p2, @p2, 0, 0)", "BEN", "Old", new DateTime(1900, 1, 1));
            _server.Execute("INSERT INTO eDMQueryDetails (USERID, QueryName, LineNumber, FieldName, QueryType, QueryOperation, LinkOperation, FromDate, ToDate, FromDecimal, ToDecimal) VALUES (@p0, @p1, 2, 'Status', 1, 0, 0, @p2, @p2, 0, 0)", "BEN", "Kept", new DateTime(1900, 1, 1));

            var unit = NewUnit();
            eDMQueryDetails kept = unit.QueryDetailsRepository.Get(q => q.USERID.Trim() == "BEN" && q.QueryName.Trim() == "Kept").Single();
            kept.FieldName = "Currency ID";
            unit.QueryDetailsRepository.Update(kept);
            // The Old query's lines, and then its header, are all marked for deletion; nothing is
            // written until Save.
            foreach (eDMQueryDetails line in unit.QueryDetailsRepository.Get(q => q.USERID.Trim() == "BEN" && q.QueryName.Trim() == "Old"))
                unit.QueryDetailsRepository.Delete(line);
            unit.QueryRepository.Delete(unit.QueryRepository.Get(q => q.USERID.Trim() == "BEN" && q.QueryName.Trim() == "Old").Single());
            // A single Save writes the update and all the deletes together.
            unit.Save();

            var reader = NewUnit();
            // Only Kept is expected to remain for BEN, with its one line carrying the new field
            // name.
            Assert.Equal(new[] { "Kept" }, reader.QueryRepository.Get(q => q.USERID.Trim() == "BEN").Select(q => q.QueryName.Trim()).ToArray());
            Assert.Equal(new[] { "Currency ID" }, reader.QueryDetailsRepository.Get(q => q.USERID.Trim() == "BEN").Select(q => q.FieldName).ToArray());
        }
    }
}
