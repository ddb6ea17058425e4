/*
 * Carries one row of a fifteen-column LINQ to SQL query result: four Char strings, nine TinyInt
 * values mapped to byte and two Decimal(19,5) amounts, each declared NOT NULL. The mapper writes
 * each column straight into the private field named by Storage, and each setter only stores a
 * changed value, with no notification. The ACTIVE field and property come after the constructor
 * and the other members, but result columns are matched by the ColumnAttribute and member name, so
 * their position in the class has no effect.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_GetAllExpenseTypesResult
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
		
		public eDM_sp_GetAllExpenseTypesResult()
		{
		}
		
		/// <summary>
		/// Char(15) is padded to fifteen characters, so an ID of ABC comes back with twelve
		/// trailing spaces; trim it before comparing it with user input or with varchar values.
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
		/// Char(31) pads the same way, so a 20-character description carries 11 trailing spaces.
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
		/// TinyInt arrives as a byte in the range 0 to 255, not as a bool, so tests on this and the
		/// other byte columns compare numbers rather than true or false.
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
		
		/// <summary>
		/// Same Char(31) width and padding as DSCRIPTN.
		/// </summary>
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
		/// Non-null Char(15), padded like eDM_ExpenseType_ID.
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
		/// Decimal(19,5) keeps its five-digit scale, so 250 arrives as 250.00000, and ToString
		/// shows those trailing zeros.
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
		/// A byte column like eDM_LimitToMax below; the two values are read separately and are not
		/// linked in this type.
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
		/// Another TinyInt mapped to byte; 0 is the value before mapping.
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
		/// ACTIVE is a TinyInt like the other byte members and holds 0 until a row fills it.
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
	}
}
