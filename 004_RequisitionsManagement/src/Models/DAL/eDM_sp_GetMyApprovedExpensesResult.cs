/*
 * Represents one row of an expense summary result as a plain object that LINQ to SQL fills field
 * by field through the Storage names in each ColumnAttribute. Columns marked NOT NULL map to
 * non-nullable value types or strings, while IntegrationTimestamp and CURNCYID allow NULL. The
 * setters store a value only when it differs from the current one and raise no events, so the
 * object is a simple holder read after the query runs.
 */
namespace RequisitionsManagement.Models.DAL
{    
    public class eDM_sp_GetMyApprovedExpensesResult
    {      
        private string _eDM_Expense_ID;
        
        private string _INTERID;
        
        private string _CMPNYNAM;
        
        private string _USERID;
        
        private System.DateTime _DOCDATE;
        
        /// <summary>
        /// _IntegrationTimestamp is the only nullable date here. A null means the column was NULL
        /// for that row, so check HasValue before formatting it.
        /// </summary>
        private System.Nullable<System.DateTime> _IntegrationTimestamp;
        
        private string _GPNUMBER;
        
        private string _CURNCYID;
        
        /// <summary>
        /// _SUBTOTAL is a non-nullable decimal, so every row carries a number and a new instance
        /// reads 0.
        /// </summary>
        private decimal _SUBTOTAL;
        
        private string _EMPLNAME;
        
        /// <summary>
        /// _ATTCH and _CMNTS come from VarChar(1) NOT NULL columns, so each holds a string of at
        /// most one character. Compare them as strings, not as char values.
        /// </summary>
        private string _ATTCH;
        
        private string _CMNTS;

        /// <summary>
        /// _Status is a plain int with no enum attached, so this class neither names nor checks its
        /// allowed values.
        /// </summary>
        private int _Status;

        public eDM_sp_GetMyApprovedExpensesResult()
        {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
        public string eDM_Expense_ID
        {
            get
            {
                return this._eDM_Expense_ID;
            }
            set
            {
                if ((this._eDM_Expense_ID != value))
                {
                    this._eDM_Expense_ID = value;
                }
            }
        }
        
        /// <summary>
        /// INTERID is NVarChar(5), so it holds at most five characters with no padding because the
        /// type is variable length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
        public string INTERID
        {
            get
            {
                return this._INTERID;
            }
            set
            {
                if ((this._INTERID != value))
                {
                    this._INTERID = value;
                }
            }
        }
        
        /// <summary>
        /// CMPNYNAM is Char(65), so it arrives right-padded with spaces to 65 characters, unlike
        /// the variable-length strings around it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="Char(65) NOT NULL", CanBeNull=false)]
        public string CMPNYNAM
        {
            get
            {
                return this._CMPNYNAM;
            }
            set
            {
                if ((this._CMPNYNAM != value))
                {
                    this._CMPNYNAM = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
        public string USERID
        {
            get
            {
                return this._USERID;
            }
            set
            {
                if ((this._USERID != value))
                {
                    this._USERID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCDATE", DbType="DateTime NOT NULL")]
        public System.DateTime DOCDATE
        {
            get
            {
                return this._DOCDATE;
            }
            set
            {
                if ((this._DOCDATE != value))
                {
                    this._DOCDATE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegrationTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> IntegrationTimestamp
        {
            get
            {
                return this._IntegrationTimestamp;
            }
            set
            {
                if ((this._IntegrationTimestamp != value))
                {
                    this._IntegrationTimestamp = value;
                }
            }
        }
        
        /// <summary>
        /// GPNUMBER is VarChar(21) NOT NULL. CanBeNull=false only describes the column and does not
        /// stop code from assigning null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GPNUMBER", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
        public string GPNUMBER
        {
            get
            {
                return this._GPNUMBER;
            }
            set
            {
                if ((this._GPNUMBER != value))
                {
                    this._GPNUMBER = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="NVarChar(15)")]
        public string CURNCYID
        {
            get
            {
                return this._CURNCYID;
            }
            set
            {
                if ((this._CURNCYID != value))
                {
                    this._CURNCYID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(19,5) NOT NULL")]
        public decimal SUBTOTAL
        {
            get
            {
                return this._SUBTOTAL;
            }
            set
            {
                if ((this._SUBTOTAL != value))
                {
                    this._SUBTOTAL = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLNAME", DbType="VarChar(38) NOT NULL", CanBeNull=false)]
        public string EMPLNAME
        {
            get
            {
                return this._EMPLNAME;
            }
            set
            {
                if ((this._EMPLNAME != value))
                {
                    this._EMPLNAME = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATTCH", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string ATTCH
        {
            get
            {
                return this._ATTCH;
            }
            set
            {
                if ((this._ATTCH != value))
                {
                    this._ATTCH = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMNTS", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string CMNTS
        {
            get
            {
                return this._CMNTS;
            }
            set
            {
                if ((this._CMNTS != value))
                {
                    this._CMNTS = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
        public int Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this._Status = value;
                }
            }
        }
    }
}
