/*
 * Maps one row of the dbo.eDM00016 table to a LINQ to SQL entity. Each row has sixteen paired
 * fields, and each pair is a Bit display flag plus a Char(51) label. The row also holds an
 * approve-all flag, a default screen number, a one-character key and a database-generated row id.
 * Every setter follows the same sequence: it returns early on an unchanged value; otherwise it
 * runs the property's Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and runs the Changed hook. A DataContext tracking the
 * entity relies on PropertyChanging to capture original values before an edit, so that sequence
 * matters. Warning 1591 is suppressed because the public members carry no XML doc comments.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00016")]
	public partial class InvoiceSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is passed on every PropertyChanging
		/// raise, so setters allocate nothing for that event, but a listener cannot learn from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the single-column primary key (Char(1)), so the table can hold at most one row per
		/// distinct character; a new instance holds '\0' until it is set.
		/// </summary>
		private char _UNIQKEY;
		
		/// <summary>
		/// Display flags back Bit NOT NULL columns; a new instance starts with every flag false and
		/// is inserted that way unless each flag is set first.
		/// </summary>
		private bool _eDM_Display_Vendor_Name;
		
		private bool _eDM_Display_Vendor_ID;
		
		private bool _eDM_Display_DocNo;
		
		private bool _eDM_Display_DocAmnt;
		
		private bool _eDM_Display_DocDate;
		
		private bool _eDM_Display_DueDate;
		
		private bool _eDM_Display_Description;
		
		private bool _eDM_Display_PO_No;
		
		private bool _eDM_Display_Currency;
		
		private bool _eDM_Display_VchrNo;
		
		private bool _eDM_Display_DocType;
		
		private bool _eDM_Display_GLCode;
		
		private bool _eDM_Display_GLDesc;
		
		private bool _eDM_Display_Company;
		
		private bool _eDM_Display_BudgetAmount;
		
		private bool _eDM_Display_TaxAmount;
		
		/// <summary>
		/// Labels back Char(51) NOT NULL columns but start as null on a new instance, so each one
		/// must be assigned before the row is inserted or the database rejects the insert.
		/// </summary>
		private string _eDM_Label_Vendor_Name;
		
		private string _eDM_Label_Vendor_ID;
		
		private string _eDM_Label_DocNo;
		
		private string _eDM_Label_DocAmnt;
		
		private string _eDM_Label_DocDate;
		
		private string _eDM_Label_DueDate;
		
		private string _eDM_Label_Description;
		
		private string _eDM_Label_PO_No;
		
		private string _eDM_Label_Currency;
		
		private string _eDM_Label_VchrNo;
		
		private string _eDM_Label_DocType;
		
		private string _eDM_Label_GLCode;
		
		private string _eDM_Label_GLDesc;
		
		private string _eDM_Label_Company;
		
		private string _eDM_Label_BudgetAmount;
		
		private string _eDM_Label_TaxAmount;
		
		/// <summary>
		/// Backs a Bit NOT NULL column; false on a new instance until set.
		/// </summary>
		private bool _eDM_ApproveAllActive;
		
		/// <summary>
		/// Backs an Int NOT NULL column; this class applies no range check, so any int, negative
		/// values included, is stored as given.
		/// </summary>
		private int _eDM_DefaultScreen;
		
		/// <summary>
		/// Identity value assigned by the database; it stays 0 on a new instance until an insert
		/// reads the generated value back.
		/// </summary>
		private int _DEX_ROW_ID;

		#region Extensibility Method Definitions
		/// <summary>
		/// Called as the last step of the constructor; without a body supplied in another part of
		/// this partial class the call has no effect.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the incoming value while the field still holds the old one,
		/// and each Changed hook runs after the store and after PropertyChanged. The hooks return
		/// void and take the value by copy, so they cannot replace it; they can only observe it or
		/// throw, and a throw from a Changing hook abandons the set before any event fires.
		/// </summary>
		partial void OnUNIQKEYChanging(char value);
		partial void OnUNIQKEYChanged();
		partial void OneDM_Display_Vendor_NameChanging(bool value);
		partial void OneDM_Display_Vendor_NameChanged();
		partial void OneDM_Display_Vendor_IDChanging(bool value);
		partial void OneDM_Display_Vendor_IDChanged();
		partial void OneDM_Display_DocNoChanging(bool value);
		partial void OneDM_Display_DocNoChanged();
		partial void OneDM_Display_DocAmntChanging(bool value);
		partial void OneDM_Display_DocAmntChanged();
		partial void OneDM_Display_DocDateChanging(bool value);
		partial void OneDM_Display_DocDateChanged();
		partial void OneDM_Display_DueDateChanging(bool value);
		partial void OneDM_Display_DueDateChanged();
		partial void OneDM_Display_DescriptionChanging(bool value);
		partial void OneDM_Display_DescriptionChanged();
		partial void OneDM_Display_PO_NoChanging(bool value);
		partial void OneDM_Display_PO_NoChanged();
		partial void OneDM_Display_CurrencyChanging(bool value);
		partial void OneDM_Display_CurrencyChanged();
		partial void OneDM_Display_VchrNoChanging(bool value);
		partial void OneDM_Display_VchrNoChanged();
		partial void OneDM_Display_DocTypeChanging(bool value);
		partial void OneDM_Display_DocTypeChanged();
		partial void OneDM_Display_GLCodeChanging(bool value);
		partial void OneDM_Display_GLCodeChanged();
		partial void OneDM_Display_GLDescChanging(bool value);
		partial void OneDM_Display_GLDescChanged();
		partial void OneDM_Display_CompanyChanging(bool value);
		partial void OneDM_Display_CompanyChanged();
		partial void OneDM_Display_BudgetAmountChanging(bool value);
		partial void OneDM_Display_BudgetAmountChanged();
		partial void OneDM_Display_TaxAmountChanging(bool value);
		partial void OneDM_Display_TaxAmountChanged();
		partial void OneDM_Label_Vendor_NameChanging(string value);
		partial void OneDM_Label_Vendor_NameChanged();
		partial void OneDM_Label_Vendor_IDChanging(string value);
		partial void OneDM_Label_Vendor_IDChanged();
		partial void OneDM_Label_DocNoChanging(string value);
		partial void OneDM_Label_DocNoChanged();
		partial void OneDM_Label_DocAmntChanging(string value);
		partial void OneDM_Label_DocAmntChanged();
		partial void OneDM_Label_DocDateChanging(string value);
		partial void OneDM_Label_DocDateChanged();
		partial void OneDM_Label_DueDateChanging(string value);
		partial void OneDM_Label_DueDateChanged();
		partial void OneDM_Label_DescriptionChanging(string value);
		partial void OneDM_Label_DescriptionChanged();
		partial void OneDM_Label_PO_NoChanging(string value);
		partial void OneDM_Label_PO_NoChanged();
		partial void OneDM_Label_CurrencyChanging(string value);
		partial void OneDM_Label_CurrencyChanged();
		partial void OneDM_Label_VchrNoChanging(string value);
		partial void OneDM_Label_VchrNoChanged();
		partial void OneDM_Label_DocTypeChanging(string value);
		partial void OneDM_Label_DocTypeChanged();
		partial void OneDM_Label_GLCodeChanging(string value);
		partial void OneDM_Label_GLCodeChanged();
		partial void OneDM_Label_GLDescChanging(string value);
		partial void OneDM_Label_GLDescChanged();
		partial void OneDM_Label_CompanyChanging(string value);
		partial void OneDM_Label_CompanyChanged();
		partial void OneDM_Label_BudgetAmountChanging(string value);
		partial void OneDM_Label_BudgetAmountChanged();
		partial void OneDM_Label_TaxAmountChanging(string value);
		partial void OneDM_Label_TaxAmountChanged();
		partial void OneDM_ApproveAllActiveChanging(bool value);
		partial void OneDM_ApproveAllActiveChanged();
		partial void OneDM_DefaultScreenChanging(int value);
		partial void OneDM_DefaultScreenChanged();
		partial void OnDEX_ROW_IDChanging(int value);
		partial void OnDEX_ROW_IDChanged();
		#endregion

		/// <summary>
		/// Field initializers leave the flags false, the ints 0, the key '\0' and every label null;
		/// OnCreated is the only point where other starting values can be applied.
		/// </summary>
		public InvoiceSetup()
		{

			OnCreated();
		}

		/// <summary>
		/// LINQ to SQL treats this column as the entity's identity and refuses a changed identity
		/// member on an attached entity when changes are submitted. Assign it only on a new
		/// instance before it is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNIQKEY", DbType="Char(1) NOT NULL", IsPrimaryKey=true)]
		public char UNIQKEY
		{
			get
			{
				return this._UNIQKEY;
			}
			set
			{
				// Early exit on an equal value: assigning the current value raises neither event
				// and does not run either hook.
				if ((this._UNIQKEY != value))
				{
					// Runs while _UNIQKEY still holds the old value, so the hook can compare old
					// and new.
					this.OnUNIQKEYChanging(value);
					// Must come before the assignment, because a tracking DataContext copies the
					// entity's original values on this event. For an entity loaded from the
					// database, those originals are what LINQ to SQL uses to find the row and
					// check for concurrent edits when it builds the UPDATE.
					this.SendPropertyChanging();
					this._UNIQKEY = value;
					// Raised after the store, so handlers that read UNIQKEY see the new value.
					this.SendPropertyChanged("UNIQKEY");
					this.OnUNIQKEYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_Vendor_Name", DbType="Bit NOT NULL")]
		public bool eDM_Display_Vendor_Name
		{
			get
			{
				return this._eDM_Display_Vendor_Name;
			}
			set
			{
				// Bools compare by value, so setting true on a flag that is already true is a
				// no-op; toggling false, true, false raises each event twice.
				if ((this._eDM_Display_Vendor_Name != value))
				{
					this.OneDM_Display_Vendor_NameChanging(value);
					// The shared empty-name args are passed here, so a listener only learns that
					// this entity is about to change, not which column.
					this.SendPropertyChanging();
					this._eDM_Display_Vendor_Name = value;
					this.SendPropertyChanged("eDM_Display_Vendor_Name");
					this.OneDM_Display_Vendor_NameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_Vendor_ID", DbType="Bit NOT NULL")]
		public bool eDM_Display_Vendor_ID
		{
			get
			{
				return this._eDM_Display_Vendor_ID;
			}
			set
			{
				if ((this._eDM_Display_Vendor_ID != value))
				{
					this.OneDM_Display_Vendor_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_Vendor_ID = value;
					// The name passed to SendPropertyChanged is a string literal matching the
					// property; renaming the property without editing this string would leave
					// listeners watching a name that is never raised.
					this.SendPropertyChanged("eDM_Display_Vendor_ID");
					this.OneDM_Display_Vendor_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_DocNo", DbType="Bit NOT NULL")]
		public bool eDM_Display_DocNo
		{
			get
			{
				return this._eDM_Display_DocNo;
			}
			set
			{
				if ((this._eDM_Display_DocNo != value))
				{
					this.OneDM_Display_DocNoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_DocNo = value;
					this.SendPropertyChanged("eDM_Display_DocNo");
					this.OneDM_Display_DocNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Same setter sequence as the flags above; only the backing field, hook pair and raised
		/// name differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_DocAmnt", DbType="Bit NOT NULL")]
		public bool eDM_Display_DocAmnt
		{
			get
			{
				return this._eDM_Display_DocAmnt;
			}
			set
			{
				if ((this._eDM_Display_DocAmnt != value))
				{
					this.OneDM_Display_DocAmntChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_DocAmnt = value;
					this.SendPropertyChanged("eDM_Display_DocAmnt");
					this.OneDM_Display_DocAmntChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_DocDate", DbType="Bit NOT NULL")]
		public bool eDM_Display_DocDate
		{
			get
			{
				return this._eDM_Display_DocDate;
			}
			set
			{
				if ((this._eDM_Display_DocDate != value))
				{
					this.OneDM_Display_DocDateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_DocDate = value;
					this.SendPropertyChanged("eDM_Display_DocDate");
					this.OneDM_Display_DocDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Like every display flag, this maps to its own NOT NULL bit; it is not linked in code to
		/// the matching label, so hiding a field does not clear its label.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_DueDate", DbType="Bit NOT NULL")]
		public bool eDM_Display_DueDate
		{
			get
			{
				return this._eDM_Display_DueDate;
			}
			set
			{
				if ((this._eDM_Display_DueDate != value))
				{
					this.OneDM_Display_DueDateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_DueDate = value;
					this.SendPropertyChanged("eDM_Display_DueDate");
					this.OneDM_Display_DueDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_Description", DbType="Bit NOT NULL")]
		public bool eDM_Display_Description
		{
			get
			{
				return this._eDM_Display_Description;
			}
			set
			{
				if ((this._eDM_Display_Description != value))
				{
					this.OneDM_Display_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_Description = value;
					this.SendPropertyChanged("eDM_Display_Description");
					this.OneDM_Display_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_PO_No", DbType="Bit NOT NULL")]
		public bool eDM_Display_PO_No
		{
			get
			{
				return this._eDM_Display_PO_No;
			}
			set
			{
				if ((this._eDM_Display_PO_No != value))
				{
					this.OneDM_Display_PO_NoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_PO_No = value;
					this.SendPropertyChanged("eDM_Display_PO_No");
					this.OneDM_Display_PO_NoChanged();
				}
			}
		}
		
		/// <summary>
		/// Flag and label for each field are independent columns, so a label is stored and kept
		/// even while its display flag is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_Currency", DbType="Bit NOT NULL")]
		public bool eDM_Display_Currency
		{
			get
			{
				return this._eDM_Display_Currency;
			}
			set
			{
				if ((this._eDM_Display_Currency != value))
				{
					this.OneDM_Display_CurrencyChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_Currency = value;
					this.SendPropertyChanged("eDM_Display_Currency");
					this.OneDM_Display_CurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_VchrNo", DbType="Bit NOT NULL")]
		public bool eDM_Display_VchrNo
		{
			get
			{
				return this._eDM_Display_VchrNo;
			}
			set
			{
				if ((this._eDM_Display_VchrNo != value))
				{
					this.OneDM_Display_VchrNoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_VchrNo = value;
					this.SendPropertyChanged("eDM_Display_VchrNo");
					this.OneDM_Display_VchrNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_DocType", DbType="Bit NOT NULL")]
		public bool eDM_Display_DocType
		{
			get
			{
				return this._eDM_Display_DocType;
			}
			set
			{
				if ((this._eDM_Display_DocType != value))
				{
					this.OneDM_Display_DocTypeChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_DocType = value;
					this.SendPropertyChanged("eDM_Display_DocType");
					this.OneDM_Display_DocTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// No flag setter touches any other member; changing one flag never changes another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_GLCode", DbType="Bit NOT NULL")]
		public bool eDM_Display_GLCode
		{
			get
			{
				return this._eDM_Display_GLCode;
			}
			set
			{
				if ((this._eDM_Display_GLCode != value))
				{
					this.OneDM_Display_GLCodeChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_GLCode = value;
					this.SendPropertyChanged("eDM_Display_GLCode");
					this.OneDM_Display_GLCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_GLDesc", DbType="Bit NOT NULL")]
		public bool eDM_Display_GLDesc
		{
			get
			{
				return this._eDM_Display_GLDesc;
			}
			set
			{
				if ((this._eDM_Display_GLDesc != value))
				{
					this.OneDM_Display_GLDescChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_GLDesc = value;
					this.SendPropertyChanged("eDM_Display_GLDesc");
					this.OneDM_Display_GLDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_Company", DbType="Bit NOT NULL")]
		public bool eDM_Display_Company
		{
			get
			{
				return this._eDM_Display_Company;
			}
			set
			{
				if ((this._eDM_Display_Company != value))
				{
					this.OneDM_Display_CompanyChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_Company = value;
					this.SendPropertyChanged("eDM_Display_Company");
					this.OneDM_Display_CompanyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_BudgetAmount", DbType="Bit NOT NULL")]
		public bool eDM_Display_BudgetAmount
		{
			get
			{
				return this._eDM_Display_BudgetAmount;
			}
			set
			{
				if ((this._eDM_Display_BudgetAmount != value))
				{
					this.OneDM_Display_BudgetAmountChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_BudgetAmount = value;
					this.SendPropertyChanged("eDM_Display_BudgetAmount");
					this.OneDM_Display_BudgetAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Display_TaxAmount", DbType="Bit NOT NULL")]
		public bool eDM_Display_TaxAmount
		{
			get
			{
				return this._eDM_Display_TaxAmount;
			}
			set
			{
				if ((this._eDM_Display_TaxAmount != value))
				{
					this.OneDM_Display_TaxAmountChanging(value);
					this.SendPropertyChanging();
					this._eDM_Display_TaxAmount = value;
					this.SendPropertyChanged("eDM_Display_TaxAmount");
					this.OneDM_Display_TaxAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Fixed-width Char(51) column: SQL Server pads stored values with trailing spaces. For
		/// example, a 6-character value such as "Vendor" reads back as those 6 characters followed
		/// by 45 spaces, 51 in all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_Vendor_Name", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_Vendor_Name
		{
			get
			{
				return this._eDM_Label_Vendor_Name;
			}
			set
			{
				// String != is an ordinal value comparison, so assigning the unpadded "Vendor"
				// over a freshly loaded padded value counts as a change and raises both events,
				// even though the column ends up with the same padded content.
				if ((this._eDM_Label_Vendor_Name != value))
				{
					this.OneDM_Label_Vendor_NameChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_Vendor_Name = value;
					this.SendPropertyChanged("eDM_Label_Vendor_Name");
					this.OneDM_Label_Vendor_NameChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false records the NOT NULL column in the mapping, but the setter itself
		/// accepts null and stores it; the database is what refuses a null label.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_Vendor_ID", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_Vendor_ID
		{
			get
			{
				return this._eDM_Label_Vendor_ID;
			}
			set
			{
				if ((this._eDM_Label_Vendor_ID != value))
				{
					this.OneDM_Label_Vendor_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_Vendor_ID = value;
					this.SendPropertyChanged("eDM_Label_Vendor_ID");
					this.OneDM_Label_Vendor_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_DocNo", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_DocNo
		{
			get
			{
				return this._eDM_Label_DocNo;
			}
			set
			{
				if ((this._eDM_Label_DocNo != value))
				{
					this.OneDM_Label_DocNoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_DocNo = value;
					this.SendPropertyChanged("eDM_Label_DocNo");
					this.OneDM_Label_DocNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Values longer than 51 characters do not fit the column; nothing here checks length, so
		/// the limit is only enforced when the database writes the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_DocAmnt", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_DocAmnt
		{
			get
			{
				return this._eDM_Label_DocAmnt;
			}
			set
			{
				if ((this._eDM_Label_DocAmnt != value))
				{
					this.OneDM_Label_DocAmntChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_DocAmnt = value;
					this.SendPropertyChanged("eDM_Label_DocAmnt");
					this.OneDM_Label_DocAmntChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_DocDate", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_DocDate
		{
			get
			{
				return this._eDM_Label_DocDate;
			}
			set
			{
				if ((this._eDM_Label_DocDate != value))
				{
					this.OneDM_Label_DocDateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_DocDate = value;
					this.SendPropertyChanged("eDM_Label_DocDate");
					this.OneDM_Label_DocDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Same Char(51) padding rule as the other labels: read-back values always come back 51
		/// characters long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_DueDate", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_DueDate
		{
			get
			{
				return this._eDM_Label_DueDate;
			}
			set
			{
				if ((this._eDM_Label_DueDate != value))
				{
					this.OneDM_Label_DueDateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_DueDate = value;
					this.SendPropertyChanged("eDM_Label_DueDate");
					this.OneDM_Label_DueDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_Description", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_Description
		{
			get
			{
				return this._eDM_Label_Description;
			}
			set
			{
				if ((this._eDM_Label_Description != value))
				{
					this.OneDM_Label_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_Description = value;
					this.SendPropertyChanged("eDM_Label_Description");
					this.OneDM_Label_DescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Label setters follow the same order as the flag setters: hook, PropertyChanging, store,
		/// PropertyChanged, hook.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_PO_No", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_PO_No
		{
			get
			{
				return this._eDM_Label_PO_No;
			}
			set
			{
				if ((this._eDM_Label_PO_No != value))
				{
					this.OneDM_Label_PO_NoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_PO_No = value;
					this.SendPropertyChanged("eDM_Label_PO_No");
					this.OneDM_Label_PO_NoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_Currency", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_Currency
		{
			get
			{
				return this._eDM_Label_Currency;
			}
			set
			{
				if ((this._eDM_Label_Currency != value))
				{
					this.OneDM_Label_CurrencyChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_Currency = value;
					this.SendPropertyChanged("eDM_Label_Currency");
					this.OneDM_Label_CurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_VchrNo", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_VchrNo
		{
			get
			{
				return this._eDM_Label_VchrNo;
			}
			set
			{
				if ((this._eDM_Label_VchrNo != value))
				{
					this.OneDM_Label_VchrNoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_VchrNo = value;
					this.SendPropertyChanged("eDM_Label_VchrNo");
					this.OneDM_Label_VchrNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_DocType", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_DocType
		{
			get
			{
				return this._eDM_Label_DocType;
			}
			set
			{
				if ((this._eDM_Label_DocType != value))
				{
					this.OneDM_Label_DocTypeChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_DocType = value;
					this.SendPropertyChanged("eDM_Label_DocType");
					this.OneDM_Label_DocTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// An empty string is a valid label here; it satisfies NOT NULL and is stored padded to 51
		/// spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_GLCode", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_GLCode
		{
			get
			{
				return this._eDM_Label_GLCode;
			}
			set
			{
				if ((this._eDM_Label_GLCode != value))
				{
					this.OneDM_Label_GLCodeChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_GLCode = value;
					this.SendPropertyChanged("eDM_Label_GLCode");
					this.OneDM_Label_GLCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_GLDesc", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_GLDesc
		{
			get
			{
				return this._eDM_Label_GLDesc;
			}
			set
			{
				if ((this._eDM_Label_GLDesc != value))
				{
					this.OneDM_Label_GLDescChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_GLDesc = value;
					this.SendPropertyChanged("eDM_Label_GLDesc");
					this.OneDM_Label_GLDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_Company", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_Company
		{
			get
			{
				return this._eDM_Label_Company;
			}
			set
			{
				if ((this._eDM_Label_Company != value))
				{
					this.OneDM_Label_CompanyChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_Company = value;
					this.SendPropertyChanged("eDM_Label_Company");
					this.OneDM_Label_CompanyChanged();
				}
			}
		}
		
		/// <summary>
		/// Each label is an independent column; setting one label never changes another label or
		/// any flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_BudgetAmount", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_BudgetAmount
		{
			get
			{
				return this._eDM_Label_BudgetAmount;
			}
			set
			{
				if ((this._eDM_Label_BudgetAmount != value))
				{
					this.OneDM_Label_BudgetAmountChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_BudgetAmount = value;
					this.SendPropertyChanged("eDM_Label_BudgetAmount");
					this.OneDM_Label_BudgetAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Last of the sixteen labels; together with the flags, it accounts for thirty-two of the
		/// mapped columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Label_TaxAmount", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Label_TaxAmount
		{
			get
			{
				return this._eDM_Label_TaxAmount;
			}
			set
			{
				if ((this._eDM_Label_TaxAmount != value))
				{
					this.OneDM_Label_TaxAmountChanging(value);
					this.SendPropertyChanging();
					this._eDM_Label_TaxAmount = value;
					this.SendPropertyChanged("eDM_Label_TaxAmount");
					this.OneDM_Label_TaxAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// A Bit NOT NULL column on its own, with no link in this class to the display flags or
		/// labels.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_ApproveAllActive", DbType="Bit NOT NULL")]
		public bool eDM_ApproveAllActive
		{
			get
			{
				return this._eDM_ApproveAllActive;
			}
			set
			{
				if ((this._eDM_ApproveAllActive != value))
				{
					// Hook sees the old value in _eDM_ApproveAllActive and the proposed one in its
					// argument.
					this.OneDM_ApproveAllActiveChanging(value);
					this.SendPropertyChanging();
					this._eDM_ApproveAllActive = value;
					this.SendPropertyChanged("eDM_ApproveAllActive");
					this.OneDM_ApproveAllActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds a screen choice as a plain number; the meaning of each number is not defined in
		/// this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_DefaultScreen", DbType="Int NOT NULL")]
		public int eDM_DefaultScreen
		{
			get
			{
				return this._eDM_DefaultScreen;
			}
			set
			{
				// Int comparison by value, so reassigning the same number raises nothing.
				if ((this._eDM_DefaultScreen != value))
				{
					this.OneDM_DefaultScreenChanging(value);
					this.SendPropertyChanging();
					this._eDM_DefaultScreen = value;
					this.SendPropertyChanged("eDM_DefaultScreen");
					this.OneDM_DefaultScreenChanged();
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of INSERT statements, and AutoSync.Always makes LINQ
		/// to SQL read the value back after every insert and update. That read-back overwrites
		/// whatever the setter last stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int DEX_ROW_ID
		{
			get
			{
				return this._DEX_ROW_ID;
			}
			// The setter lets LINQ to SQL write the generated value back; a value assigned by hand
			// to a new entity is not sent to the database.
			set
			{
				if ((this._DEX_ROW_ID != value))
				{
					this.OnDEX_ROW_IDChanging(value);
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
					this.OnDEX_ROW_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// A tracking DataContext and any UI binding subscribe here; it is raised before each real
		/// change, always with the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each real change, carrying the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add to or replace the notification; not raising it could leave
		/// a tracking DataContext without the original values it needs to detect the change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local before the null check means a handler removed on
			// another thread between the check and the call cannot cause a null invocation.
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the backing field is updated, with that property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Same local-copy guard as SendPropertyChanging; with no subscribers, nothing is
			// raised and no args object is created.
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				// A new args object per call, because unlike the changing event this one names the
				// specific property.
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
