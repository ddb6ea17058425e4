// Stand-in for the maker's analytics library: the header of a user's saved query (table
// dbo.eDMQuery, one row per user and query name).
using System.Data.Linq.Mapping;

namespace mproveAnalytics
{
    [Table(Name = "dbo.eDMQuery")]
    public class eDMQuery
    {
        [Column(DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string USERID { get; set; }

        [Column(DbType = "Char(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string QueryName { get; set; }

        /// <summary>
        /// What the query searches, as the digit the callers compare: "0" all, "1" invoices,
        /// "2" requisitions, "3" expenses.
        /// </summary>
        [Column(DbType = "Char(5) NOT NULL", CanBeNull = false)]
        public string QueryObject { get; set; }
    }
}
