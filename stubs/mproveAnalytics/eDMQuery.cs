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

        /// <summary>The query's number (the grids' record id).</summary>
        [Column(DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int ID { get; set; }

        public int RecordID { get { return ID; } }

        public int REQ_REC_ID { get { return ID; } }

        /// <summary>
        /// What the query lists show of a saved query (its description, data source, parameters,
        /// and what an invoice query shows); a query saved without them keeps them empty.
        /// </summary>
        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Description { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string DataSourceURL { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string WebServiceURL { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Database { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Parameters { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string ParameterTypes { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Logic { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string DataKey { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string DataIdKey { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string TABLENAME { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string ReportPath { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Particulars { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Departments { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Vendors { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string DocumentType { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string TransactionTypes { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string Statuses { get; set; } = string.Empty;

        [Column(DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string PostingStatuses { get; set; } = string.Empty;

        public string Comment { get { return Description; } }

        [Column(DbType = "Int NOT NULL")]
        public int RowLimit { get; set; }

        [Column(DbType = "Int NOT NULL")]
        public int CalculationTime { get; set; }

        [Column(DbType = "Int NOT NULL")]
        public int SERIAL_NO { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool IsCalculation { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool IsDataReturned { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool IsCosting { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool IsTemplate { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool PostImagewithTransaction { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool ShowTransactions { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool ShowImages { get; set; }
    }
}
