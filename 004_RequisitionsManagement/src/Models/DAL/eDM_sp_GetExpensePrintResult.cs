/*
 * Carries one row of an expense print result, with values such as dates, mileage, costs, flags and
 * user details in one flat object. LINQ to SQL creates it through the empty constructor and writes
 * each private field named in a ColumnAttribute Storage setting; the setters are used only when
 * code assigns. Nullable columns map to Nullable<T> or string, and NOT NULL numeric columns map to
 * plain value types, which decides where callers must check HasValue.
 */
namespace RequisitionsManagement.Models.DAL
{
    public class eDM_sp_GetExpensePrintResult
    {      
        private string _eDM_Expense_ID;
        
        private int _ORD;
        
        private string _eDM_ExpenseType_ID;
        
        /// <summary>
        /// _EXPDATE is Nullable&lt;DateTime&gt; because its column allows NULL, unlike _DOCDATE.
        /// Read it through HasValue or GetValueOrDefault, because .Value throws
        /// InvalidOperationException when it is null.
        /// </summary>
        private System.Nullable<System.DateTime> _EXPDATE;

        /// <summary>
        /// Mileage is a short and MileRate is a two-place decimal, and any product of them is left
        /// to the caller. For example, 120 * 0.58m gives 69.60 in C# decimal arithmetic.
        /// </summary>
        private short _Mileage;
        
        private decimal _MileRate;
        
        private string _CURNCYID;
        
        /// <summary>
        /// _eDM_Reimbursable and _eDM_Billable are shorts read from SmallInt NOT NULL columns, not
        /// bools. Code that uses them as flags must compare numbers, such as != 0, because no
        /// conversion happens here.
        /// </summary>
        private short _eDM_Reimbursable;
        
        private short _eDM_Billable;
        
        private string _CUSTNMBR;
        
        private string _DSCRIPTN;
        
        private decimal _EXTDCOST;
        
        /// <summary>
        /// _TaxAmount and _BudgetAmount are nullable while _EXTDCOST is not. Adding a null one with
        /// + gives null (10.5m + (decimal?)null is null), so use GetValueOrDefault when a zero
        /// default is wanted.
        /// </summary>
        private System.Nullable<decimal> _TaxAmount;
        
        private System.Nullable<decimal> _BudgetAmount;
        
        private string _USERID;
        
        private System.DateTime _DOCDATE;
        
        private string _EMPLNAME;

        public eDM_sp_GetExpensePrintResult()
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL")]
        public int ORD
        {
            get
            {
                return this._ORD;
            }
            set
            {
                if ((this._ORD != value))
                {
                    this._ORD = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_ExpenseType_ID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
        public string eDM_ExpenseType_ID
        {
            get
            {
                return this._eDM_ExpenseType_ID;
            }
            set
            {
                if ((this._eDM_ExpenseType_ID != value))
                {
                    this._eDM_ExpenseType_ID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXPDATE", DbType="DateTime")]
        public System.Nullable<System.DateTime> EXPDATE
        {
            get
            {
                return this._EXPDATE;
            }
            set
            {
                // The lifted != on Nullable<DateTime> treats two nulls as equal and a null against
                // a date as different. Setting null over null is skipped, while setting null over
                // a date is stored.
                if ((this._EXPDATE != value))
                {
                    this._EXPDATE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mileage", DbType="SmallInt NOT NULL")]
        public short Mileage
        {
            get
            {
                return this._Mileage;
            }
            set
            {
                if ((this._Mileage != value))
                {
                    this._Mileage = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(19,2) keeps two fractional digits, compared with five for EXTDCOST, TaxAmount
        /// and BudgetAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MileRate", DbType="Decimal(19,2) NOT NULL")]
        public decimal MileRate
        {
            get
            {
                return this._MileRate;
            }
            set
            {
                // Decimal equality ignores scale, so assigning 1.50m while the field holds 1.5m is
                // skipped. The field keeps its original scale, and ToString still shows 1.5.
                if ((this._MileRate != value))
                {
                    this._MileRate = value;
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Reimbursable", DbType="SmallInt NOT NULL")]
        public short eDM_Reimbursable
        {
            get
            {
                return this._eDM_Reimbursable;
            }
            set
            {
                if ((this._eDM_Reimbursable != value))
                {
                    this._eDM_Reimbursable = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Billable", DbType="SmallInt NOT NULL")]
        public short eDM_Billable
        {
            get
            {
                return this._eDM_Billable;
            }
            set
            {
                if ((this._eDM_Billable != value))
                {
                    this._eDM_Billable = value;
                }
            }
        }
        
        /// <summary>
        /// Unlike the customer result, CUSTNMBR here is a nullable NVarChar(15) column with no
        /// padding. It can be null, and it will not equal a padded Char(15) customer value until
        /// the trailing spaces are trimmed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="NVarChar(15)")]
        public string CUSTNMBR
        {
            get
            {
                return this._CUSTNMBR;
            }
            set
            {
                if ((this._CUSTNMBR != value))
                {
                    this._CUSTNMBR = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSCRIPTN", DbType="NVarChar(100)")]
        public string DSCRIPTN
        {
            get
            {
                return this._DSCRIPTN;
            }
            set
            {
                if ((this._DSCRIPTN != value))
                {
                    this._DSCRIPTN = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTDCOST", DbType="Decimal(19,5) NOT NULL")]
        public decimal EXTDCOST
        {
            get
            {
                return this._EXTDCOST;
            }
            set
            {
                if ((this._EXTDCOST != value))
                {
                    this._EXTDCOST = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxAmount", DbType="Decimal(19,5)")]
        public System.Nullable<decimal> TaxAmount
        {
            get
            {
                return this._TaxAmount;
            }
            set
            {
                if ((this._TaxAmount != value))
                {
                    this._TaxAmount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetAmount", DbType="Decimal(19,5)")]
        public System.Nullable<decimal> BudgetAmount
        {
            get
            {
                return this._BudgetAmount;
            }
            set
            {
                if ((this._BudgetAmount != value))
                {
                    this._BudgetAmount = value;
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
    }
}
