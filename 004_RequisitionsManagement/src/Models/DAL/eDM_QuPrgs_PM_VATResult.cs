/*
 * Holds one row of a LINQ to SQL query result as a plain data object. It has the query-progress
 * columns plus TAXAMNT and BudgetAmount, with eDM_List_Order as int. Each property maps through
 * ColumnAttribute to the result column of its own name, and its value is kept in the private field
 * named by Storage. The mapper fills those fields directly on read, bypassing the setters. Each
 * setter stores only a changed value and raises no notification. Amounts come both as nullable
 * text (DOCAMNT, ORIGAMT) and as decimals (TAXAMNT, BudgetAmount), so mixed calculations need
 * parsing on one side and null handling on the other.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// An invoice in query progress with its tax and budget amounts.
	/// </summary>
	public partial class eDM_QuPrgs_PM_VATResult
	{
		
		/// <summary>
		/// Nullable VarChar(25); readers must allow for null because the column has no NOT NULL.
		/// </summary>
		private string _ID;
		
		/// <summary>
		/// Char(21) NOT NULL values arrive padded with trailing spaces to 21 characters, so trim
		/// them before using them as lookup keys.
		/// </summary>
		private string _VCHRNMBR;
		
		private string _DOCNUMBR;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		/// <summary>
		/// Text amount of up to 12 characters that may be null; parse it before combining it with
		/// TAXAMNT, for example decimal.TryParse(DOCAMNT, out var amount), and treat a false result
		/// or null as no amount.
		/// </summary>
		private string _DOCAMNT;
		
		private string _ORIGAMT;
		
		private System.DateTime _DOCDATE;
		
		/// <summary>
		/// Non-nullable DateTime; a hand-made instance reads DateTime.MinValue until assigned, so
		/// check for it before formatting or comparing due dates.
		/// </summary>
		private System.DateTime _DUEDATE;
		
		private string _GL_Code;
		
		private string _GL_Desc;
		
		private string _MtchPO;
		
		private string _TRXDSCRN;
		
		private string _PORDNMBR;
		
		private string _CURNCYID;
		
		/// <summary>
		/// VarChar(16) NOT NULL, so the text is not padded, unlike the Char columns beside it.
		/// </summary>
		private string _DocumentType;
		
		private string _INTERID;
		
		private string _Company;
		
		private string _USERID;
		
		/// <summary>
		/// SmallInt as short, with a range of -32768 to 32767.
		/// </summary>
		private short _Status;
		
		/// <summary>
		/// TinyInt as byte, from 0 to 255.
		/// </summary>
		private byte _eDM_Image_Exists;
		
		private string _eDM_Document_Path;
		
		private int _SERIES;
		
		/// <summary>
		/// Nullable int: test HasValue before reading Value, or null will throw when unwrapped.
		/// </summary>
		private System.Nullable<int> _CommentAdded;
		
		private string _EDMAPR;
		
		private string _EDMREJ;
		
		private string _eDM_List_ID;
		
		/// <summary>
		/// Int here, while the pending-invoice shape uses short for the same property; in an
		/// unchecked cast, a value such as 40000 would wrap when copied there.
		/// </summary>
		private int _eDM_List_Order;
		
		private decimal _NOTEINDX;
		
		private string _eDM_AppName;
		
		private int _isMatched;
		
		/// <summary>
		/// Always present as a decimal, while BudgetAmount may be null; TAXAMNT + BudgetAmount
		/// becomes null when no budget is returned, so use BudgetAmount.GetValueOrDefault() when a
		/// number is needed.
		/// </summary>
		private decimal _TAXAMNT;
		
		private System.Nullable<decimal> _BudgetAmount;
		
		/// <summary>
		/// The mapper needs this parameterless constructor to create the object before writing each
		/// column into its Storage field.
		/// </summary>
		public eDM_QuPrgs_PM_VATResult()
		{
		}
		
		/// <summary>
		/// Storage must match the field name exactly, and since no Name is set, renaming the
		/// property changes the expected result column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="VarChar(25)")]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Ordinal value comparison: an equal string is not stored again, while one
				// differing only in case or trailing spaces is.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string VCHRNMBR
		{
			get
			{
				return this._VCHRNMBR;
			}
			set
			{
				if ((this._VCHRNMBR != value))
				{
					this._VCHRNMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCNUMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string DOCNUMBR
		{
			get
			{
				return this._DOCNUMBR;
			}
			set
			{
				if ((this._DOCNUMBR != value))
				{
					this._DOCNUMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string VENDORID
		{
			get
			{
				return this._VENDORID;
			}
			set
			{
				if ((this._VENDORID != value))
				{
					this._VENDORID = value;
				}
			}
		}
		
		/// <summary>
		/// Char(65), so the vendor name carries trailing spaces to full width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string VENDNAME
		{
			get
			{
				return this._VENDNAME;
			}
			set
			{
				if ((this._VENDNAME != value))
				{
					this._VENDNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCAMNT", DbType="VarChar(12)")]
		public string DOCAMNT
		{
			get
			{
				return this._DOCAMNT;
			}
			set
			{
				if ((this._DOCAMNT != value))
				{
					this._DOCAMNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGAMT", DbType="VarChar(12)")]
		public string ORIGAMT
		{
			get
			{
				return this._ORIGAMT;
			}
			set
			{
				if ((this._ORIGAMT != value))
				{
					this._ORIGAMT = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUEDATE", DbType="DateTime NOT NULL")]
		public System.DateTime DUEDATE
		{
			get
			{
				return this._DUEDATE;
			}
			set
			{
				if ((this._DUEDATE != value))
				{
					this._DUEDATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GL_Code", DbType="VarChar(129)")]
		public string GL_Code
		{
			get
			{
				return this._GL_Code;
			}
			set
			{
				if ((this._GL_Code != value))
				{
					this._GL_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GL_Desc", DbType="VarChar(51)")]
		public string GL_Desc
		{
			get
			{
				return this._GL_Desc;
			}
			set
			{
				if ((this._GL_Desc != value))
				{
					this._GL_Desc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MtchPO", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string MtchPO
		{
			get
			{
				return this._MtchPO;
			}
			set
			{
				if ((this._MtchPO != value))
				{
					this._MtchPO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRXDSCRN", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
		public string TRXDSCRN
		{
			get
			{
				return this._TRXDSCRN;
			}
			set
			{
				if ((this._TRXDSCRN != value))
				{
					this._TRXDSCRN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PORDNMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string PORDNMBR
		{
			get
			{
				return this._PORDNMBR;
			}
			set
			{
				if ((this._PORDNMBR != value))
				{
					this._PORDNMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string DocumentType
		{
			get
			{
				return this._DocumentType;
			}
			set
			{
				if ((this._DocumentType != value))
				{
					this._DocumentType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Company", DbType="VarChar(65) NOT NULL", CanBeNull=false)]
		public string Company
		{
			get
			{
				return this._Company;
			}
			set
			{
				if ((this._Company != value))
				{
					this._Company = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="SmallInt NOT NULL")]
		public short Status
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Image_Exists", DbType="TinyInt NOT NULL")]
		public byte eDM_Image_Exists
		{
			get
			{
				return this._eDM_Image_Exists;
			}
			set
			{
				if ((this._eDM_Image_Exists != value))
				{
					this._eDM_Image_Exists = value;
				}
			}
		}
		
		/// <summary>
		/// Char(255) pads the path with trailing spaces; trim it before using it to open or link
		/// the document.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="Char(255) NOT NULL", CanBeNull=false)]
		public string eDM_Document_Path
		{
			get
			{
				return this._eDM_Document_Path;
			}
			set
			{
				if ((this._eDM_Document_Path != value))
				{
					this._eDM_Document_Path = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="Int NOT NULL")]
		public int SERIES
		{
			get
			{
				return this._SERIES;
			}
			set
			{
				if ((this._SERIES != value))
				{
					this._SERIES = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentAdded", DbType="Int")]
		public System.Nullable<int> CommentAdded
		{
			get
			{
				return this._CommentAdded;
			}
			set
			{
				// Lifted comparison over Nullable<int>: null != 2 stores the value, and null !=
				// null skips the store.
				if ((this._CommentAdded != value))
				{
					this._CommentAdded = value;
				}
			}
		}
		
		/// <summary>
		/// Both Char(7) columns are padded with trailing spaces to seven characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDMAPR", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string EDMAPR
		{
			get
			{
				return this._EDMAPR;
			}
			set
			{
				if ((this._EDMAPR != value))
				{
					this._EDMAPR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDMREJ", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string EDMREJ
		{
			get
			{
				return this._EDMREJ;
			}
			set
			{
				if ((this._EDMREJ != value))
				{
					this._EDMREJ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string eDM_List_ID
		{
			get
			{
				return this._eDM_List_ID;
			}
			set
			{
				if ((this._eDM_List_ID != value))
				{
					this._eDM_List_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL as int; there is no range narrowing in this shape.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="Int NOT NULL")]
		public int eDM_List_Order
		{
			get
			{
				return this._eDM_List_Order;
			}
			set
			{
				if ((this._eDM_List_Order != value))
				{
					this._eDM_List_Order = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) allows 14 digits before the point and 5 after, for example
		/// 12345678901234.12345.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOTEINDX", DbType="Decimal(19,5) NOT NULL")]
		public decimal NOTEINDX
		{
			get
			{
				return this._NOTEINDX;
			}
			set
			{
				if ((this._NOTEINDX != value))
				{
					this._NOTEINDX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_AppName", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string eDM_AppName
		{
			get
			{
				return this._eDM_AppName;
			}
			set
			{
				if ((this._eDM_AppName != value))
				{
					this._eDM_AppName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMatched", DbType="Int NOT NULL")]
		public int isMatched
		{
			get
			{
				return this._isMatched;
			}
			set
			{
				if ((this._isMatched != value))
				{
					this._isMatched = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) NOT NULL: up to five decimal places, for example 19.00000 for a tax of 19;
		/// never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXAMNT", DbType="Decimal(19,5) NOT NULL")]
		public decimal TAXAMNT
		{
			get
			{
				return this._TAXAMNT;
			}
			set
			{
				// Decimal equality ignores scale, so 19.00000m over 19m counts as unchanged and
				// the earlier scale stays, which affects default formatting.
				if ((this._TAXAMNT != value))
				{
					this._TAXAMNT = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(19,5), the only nullable numeric amount in this shape; HasValue tells a
		/// missing budget from a zero one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> BudgetAmount
		{
			get
			{
				return this._BudgetAmount;
			}
			set
			{
				// Lifted comparison over Nullable<decimal>: 250m != null is true, so assigning
				// null clears the budget, while null over null is skipped.
				if ((this._BudgetAmount != value))
				{
					this._BudgetAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
