/*
 * Holds one row of the invoice approval screen's purchase-line result, with one property per
 * result column. The Column attributes give only the database type, so LINQ to SQL matches each
 * column to its property by the property's name. Renaming a property therefore breaks the mapping
 * unless a Name is added to its attribute.
 */
namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// A purchase line of an invoice as the invoice approval screen reads it: the order, its vendor,
    /// the line (number, type, comment, quantities, unit, requester) and its project (phase, task,
    /// cost category), as the procedure eDM_Combined_Approvals_Select_DetailPOPLine returns them.
    /// </summary>
    public partial class eDM_Combined_Approvals_Select_DetailPOPLineResult
    {
        /// <summary>
        /// Char columns come back padded with spaces to their full width, so callers may need to
        /// trim these values before comparing them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(17)")]
        public string PONum { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(15)")]
        public string Vendor { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(65)")]
        public string VendorName { get; set; }
        /// <summary>
        /// The NOT NULL columns map to int and decimal value types, while the columns that allow
        /// null map to strings that can be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL")]
        public int LINE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL")]
        public int LineNo { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)")]
        public string LineType { get; set; }
        /// <summary>
        /// VarChar values are not padded, unlike the Char columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(500)")]
        public string EnduserLineComment { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(19,5) NOT NULL")]
        public decimal QuantityToStock { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(19,5) NOT NULL")]
        public decimal QUANTITY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(9)")]
        public string UNITOFMEASURE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(15)")]
        public string endusername { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(17)")]
        public string PhaseCode { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(17)")]
        public string TaskNum { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(15)")]
        public string CostCategory { get; set; }
    }
}
