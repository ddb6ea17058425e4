/*
 * Carries one row of an eighteen-column LINQ to SQL result. It has the same fifteen columns and
 * types as eDM_sp_GetAllExpenseTypesResult, followed by COMPANYID, ExpType and eDM_Company_ID.
 * Each property's Storage setting lets the mapper fill its private field directly, and each setter
 * overwrites only a differing value, with no notification. Members declared after the constructor
 * are matched by attribute and name like the earlier ones, so moving them in the class changes
 * nothing.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_GetExpenseTypesResult
	{
		
		private string _eDM_ExpenseType_ID;
		
		private string _DSCRIPTN;
		
		private byte _eDM_Hint;
		
		private string _eDM_Hint_Description;
		
		private byte _eDM_Vatable;
		
		private byte _eDM_NonReimbursable;
		
		private string _VENDORID;
		
		private byte _eDM_Exp_Policy_Reinforce;
		
		private decimal _MAXAMOUNT;
		
		private byte _eDM_AllowOverMax;
		
		private byte _eDM_LimitToMax;
		
		private byte _eDM_Expense_Mileage;
		
		private decimal _eDM_Milage_Extra_Person;
		
		private byte _eDM_Expense_Neg_Amt;
		
		public eDM_sp_GetExpenseTypesResult()
		{
		}
		
		/// <summary>
		/// Char(15) pads with trailing spaces, so a 6-character ID arrives with 9 spaces appended;
		/// C# string equality counts those spaces, so trim before comparing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_ExpenseType_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Char(31), padded like the ID; the column is non-null, so the property is never null
		/// after mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSCRIPTN", DbType="Char(31) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// TinyInt arrives as a byte between 0 and 255, so compare it with numbers rather than
		/// treating it as a bool.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Hint", DbType="TinyInt NOT NULL")]
		public byte eDM_Hint
		{
			get
			{
				return this._eDM_Hint;
			}
			set
			{
				if ((this._eDM_Hint != value))
				{
					this._eDM_Hint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Hint_Description", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string eDM_Hint_Description
		{
			get
			{
				return this._eDM_Hint_Description;
			}
			set
			{
				if ((this._eDM_Hint_Description != value))
				{
					this._eDM_Hint_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Vatable", DbType="TinyInt NOT NULL")]
		public byte eDM_Vatable
		{
			get
			{
				return this._eDM_Vatable;
			}
			set
			{
				if ((this._eDM_Vatable != value))
				{
					this._eDM_Vatable = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_NonReimbursable", DbType="TinyInt NOT NULL")]
		public byte eDM_NonReimbursable
		{
			get
			{
				return this._eDM_NonReimbursable;
			}
			set
			{
				if ((this._eDM_NonReimbursable != value))
				{
					this._eDM_NonReimbursable = value;
				}
			}
		}
		
		/// <summary>
		/// Non-null Char(15), padded to full width like the other Char identifiers.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Exp_Policy_Reinforce", DbType="TinyInt NOT NULL")]
		public byte eDM_Exp_Policy_Reinforce
		{
			get
			{
				return this._eDM_Exp_Policy_Reinforce;
			}
			set
			{
				if ((this._eDM_Exp_Policy_Reinforce != value))
				{
					this._eDM_Exp_Policy_Reinforce = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) allows 14 digits before the point and five after, so 75.2 arrives as
		/// 75.20000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAXAMOUNT", DbType="Decimal(19,5) NOT NULL")]
		public decimal MAXAMOUNT
		{
			get
			{
				return this._MAXAMOUNT;
			}
			set
			{
				if ((this._MAXAMOUNT != value))
				{
					this._MAXAMOUNT = value;
				}
			}
		}
		
		/// <summary>
		/// eDM_AllowOverMax and eDM_LimitToMax are separate byte columns, and nothing here keeps
		/// them consistent with each other or with MAXAMOUNT.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_AllowOverMax", DbType="TinyInt NOT NULL")]
		public byte eDM_AllowOverMax
		{
			get
			{
				return this._eDM_AllowOverMax;
			}
			set
			{
				if ((this._eDM_AllowOverMax != value))
				{
					this._eDM_AllowOverMax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_LimitToMax", DbType="TinyInt NOT NULL")]
		public byte eDM_LimitToMax
		{
			get
			{
				return this._eDM_LimitToMax;
			}
			set
			{
				if ((this._eDM_LimitToMax != value))
				{
					this._eDM_LimitToMax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_Mileage", DbType="TinyInt NOT NULL")]
		public byte eDM_Expense_Mileage
		{
			get
			{
				return this._eDM_Expense_Mileage;
			}
			set
			{
				if ((this._eDM_Expense_Mileage != value))
				{
					this._eDM_Expense_Mileage = value;
				}
			}
		}
		
		/// <summary>
		/// Has the same Decimal(19,5) precision and scale as MAXAMOUNT.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Milage_Extra_Person", DbType="Decimal(19,5) NOT NULL")]
		public decimal eDM_Milage_Extra_Person
		{
			get
			{
				return this._eDM_Milage_Extra_Person;
			}
			set
			{
				if ((this._eDM_Milage_Extra_Person != value))
				{
					this._eDM_Milage_Extra_Person = value;
				}
			}
		}
		
		/// <summary>
		/// A byte column like the other flags; a fresh instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_Neg_Amt", DbType="TinyInt NOT NULL")]
		public byte eDM_Expense_Neg_Amt
		{
			get
			{
				return this._eDM_Expense_Neg_Amt;
			}
			set
			{
				if ((this._eDM_Expense_Neg_Amt != value))
				{
					this._eDM_Expense_Neg_Amt = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt, like the other byte members, and 0 before mapping.
		/// </summary>
		private byte _ACTIVE;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTIVE", DbType="TinyInt NOT NULL")]
		public byte ACTIVE
		{
			get
			{
				return this._ACTIVE;
			}
			set
			{
				if ((this._ACTIVE != value))
				{
					this._ACTIVE = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(5) without NOT NULL, so it can be null; varchar is not padded, so a 3-character
		/// value stays 3 characters.
		/// </summary>
		private string _COMPANYID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMPANYID", DbType="VarChar(5)")]
		public string COMPANYID
		{
			get
			{
				return this._COMPANYID;
			}
			set
			{
				if ((this._COMPANYID != value))
				{
					this._COMPANYID = value;
				}
			}
		}
		
		private string _ExpType;
		
		/// <summary>
		/// Has the same non-null Char(15) type and padding as eDM_ExpenseType_ID, but the two are
		/// separate columns that this type does not link.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpType", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string ExpType
		{
			get
			{
				return this._ExpType;
			}
			set
			{
				if ((this._ExpType != value))
				{
					this._ExpType = value;
				}
			}
		}
		
		private string _eDM_Company_ID;
		
		/// <summary>
		/// Same nullable VarChar(5) type as COMPANYID, mapped independently of it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Company_ID", DbType="VarChar(5)")]
		public string eDM_Company_ID
		{
			get
			{
				return this._eDM_Company_ID;
			}
			set
			{
				if ((this._eDM_Company_ID != value))
				{
					this._eDM_Company_ID = value;
				}
			}
		}
	}
}
