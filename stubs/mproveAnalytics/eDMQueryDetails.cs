// Stand-in for the maker's analytics library: one line of a user's saved query (table
// dbo.eDMQueryDetails): a field with its operation and values, or a bracket or AND/OR line.
using System;
using System.Data.Linq.Mapping;

namespace mproveAnalytics
{
    [Table(Name = "dbo.eDMQueryDetails")]
    public class eDMQueryDetails
    {
        [Column(DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string USERID { get; set; }

        [Column(DbType = "Char(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string QueryName { get; set; }

        [Column(DbType = "SmallInt NOT NULL", IsPrimaryKey = true)]
        public short LineNumber { get; set; }

        [Column(DbType = "VarChar(100)")]
        public string FieldName { get; set; }

        [Column(DbType = "SmallInt NOT NULL")]
        public short QueryType { get; set; }

        [Column(DbType = "SmallInt NOT NULL")]
        public short QueryOperation { get; set; }

        [Column(DbType = "SmallInt NOT NULL")]
        public short LinkOperation { get; set; }

        [Column(DbType = "DateTime NOT NULL")]
        public DateTime FromDate { get; set; }

        [Column(DbType = "DateTime NOT NULL")]
        public DateTime ToDate { get; set; }

        [Column(DbType = "Decimal(19,5) NOT NULL")]
        public decimal FromDecimal { get; set; }

        [Column(DbType = "Decimal(19,5) NOT NULL")]
        public decimal ToDecimal { get; set; }

        [Column(DbType = "VarChar(255)")]
        public string FromString { get; set; }

        /// <summary>
        /// The callers read the upper string value under this name, so it hides object.ToString.
        /// </summary>
        [Column(DbType = "VarChar(255)")]
        public new string ToString { get; set; }
    }
}
