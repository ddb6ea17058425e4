/*
 * Holds one row of a tax detail result, filled by LINQ to SQL through the private fields named in
 * each ColumnAttribute Storage setting. All six columns are NOT NULL, so the numeric members are
 * plain short and decimal values and the two strings come from fixed-length Char columns.
 */
namespace RequisitionsManagement.Models.DAL
{    
    public class eDM_sp_GetTaxDetailsResult
    {      
        private string _TAXDTLID;
        
        private string _TXDTLDSC;
        
        /// <summary>
        /// _TXDTLPCT is Decimal(19,5) and keeps five fractional digits. No scaling or division is
        /// applied here, so callers get the raw column value.
        /// </summary>
        private decimal _TXDTLPCT;
        
        private short _TXDTLBSE;
        
        private short _TXDTLTYP;

        public eDM_sp_GetTaxDetailsResult()
        {
        }
        
        /// <summary>
        /// TAXDTLID is Char(15), so IDs come back right-padded. An ID of 'X1' arrives as 'X1' plus
        /// 13 spaces and matches the unpadded text only after trimming.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXDTLID", DbType="Char(15) NOT NULL", CanBeNull=false)]
        public string TAXDTLID
        {
            get
            {
                return this._TAXDTLID;
            }
            set
            {
                if ((this._TAXDTLID != value))
                {
                    this._TAXDTLID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXDTLDSC", DbType="Char(31) NOT NULL", CanBeNull=false)]
        public string TXDTLDSC
        {
            get
            {
                return this._TXDTLDSC;
            }
            set
            {
                if ((this._TXDTLDSC != value))
                {
                    this._TXDTLDSC = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXDTLPCT", DbType="Decimal(19,5) NOT NULL")]
        public decimal TXDTLPCT
        {
            get
            {
                return this._TXDTLPCT;
            }
            set
            {
                if ((this._TXDTLPCT != value))
                {
                    this._TXDTLPCT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXDTLBSE", DbType="SmallInt NOT NULL")]
        public short TXDTLBSE
        {
            get
            {
                return this._TXDTLBSE;
            }
            set
            {
                if ((this._TXDTLBSE != value))
                {
                    this._TXDTLBSE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXDTLTYP", DbType="SmallInt NOT NULL")]
        public short TXDTLTYP
        {
            get
            {
                return this._TXDTLTYP;
            }
            set
            {
                if ((this._TXDTLTYP != value))
                {
                    this._TXDTLTYP = value;
                }
            }
        }
        
        /// <summary>
        /// _TAXSTPTP, like _TXDTLBSE and _TXDTLTYP, is a short taken straight from a SmallInt
        /// column, and this class defines no meaning for its numbers.
        /// </summary>
        private short _TAXSTPTP;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXSTPTP", DbType="SmallInt NOT NULL")]
        public short TAXSTPTP
        {
            get
            {
                return this._TAXSTPTP;
            }
            set
            {
                if ((this._TAXSTPTP != value))
                {
                    this._TAXSTPTP = value;
                }
            }
        }
    }
}
