/*
 * Carries one row of an eleven-column LINQ to SQL query result. Each public property wraps a
 * private field, and the mapper fills that field directly through the Storage setting on its
 * ColumnAttribute. The setters only store a value that differs from the current one and raise no
 * change notification. Nothing in the type reads or combines the columns, so callers get the raw
 * values as the database sends them.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_GetAdminExpensesResult
	{
		
		/// <summary>
		/// Stays null on a new instance until the mapper assigns it, even though the column is
		/// declared non-null.
		/// </summary>
		private string _eDM_Expense_ID;
		
		private string _Requestor;
		
		private string _CMPNYNAM;
		
		private System.DateTime _DOCDATE;
		
		private string _CURNCYID;
		
		private decimal _TotalPrice;
		
		private int _DECPLCUR;
		
		private string _ATTCH;
		
		private string _CMNTS;
		
		private bool _Approved;
		
		private bool _Rejected;

		public eDM_sp_GetAdminExpensesResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requestor", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string Requestor
		{
			get
			{
				return this._Requestor;
			}
			set
			{
				if ((this._Requestor != value))
				{
					this._Requestor = value;
				}
			}
		}
		
		/// <summary>
		/// Char(65) is fixed width, so SQL Server pads shorter values with trailing spaces: a
		/// 10-character value comes back as those 10 characters plus 55 spaces.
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
		
		/// <summary>
		/// Holds DateTime.MinValue until a row is mapped; the column is never null, so a mapped row
		/// always replaces it.
		/// </summary>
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
		
		/// <summary>
		/// This is the only column here without NOT NULL, so CURNCYID can be null and callers must
		/// allow for that.
		/// </summary>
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
		
		/// <summary>
		/// Decimal(19,5) keeps five places after the point and up to 14 before it, so 12.5 arrives
		/// as 12.50000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(19,5) NOT NULL")]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this._TotalPrice = value;
				}
			}
		}

		/// <summary>
		/// Arrives as a separate integer; this type does not combine it with TotalPrice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLCUR", DbType="Int NOT NULL")]
		public int DECPLCUR
		{
			get
			{
				return this._DECPLCUR;
			}
			set
			{
				if ((this._DECPLCUR != value))
				{
					this._DECPLCUR = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(1) holds at most one character, and because the column is non-null an empty
		/// string is the shortest value it can carry.
		/// </summary>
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
		
		/// <summary>
		/// Has the same one-character limit as ATTCH.
		/// </summary>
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
		
		/// <summary>
		/// Approved and Rejected come from two separate bit columns mapped to bool, and this type
		/// does not tie one to the other, so each must be tested on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approved", DbType="Bit NOT NULL")]
		public bool Approved
		{
			get
			{
				return this._Approved;
			}
			set
			{
				if ((this._Approved != value))
				{
					this._Approved = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rejected", DbType="Bit NOT NULL")]
		public bool Rejected
		{
			get
			{
				return this._Rejected;
			}
			set
			{
				if ((this._Rejected != value))
				{
					this._Rejected = value;
				}
			}
		}
	}
}
