#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMP0001")]
	public partial class eDM_UserImpersonation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is passed with every PropertyChanging event, so the event carries no
		/// property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// USERID and ImpersonatedUserId map to fixed-width Char(15) columns, which SQL Server pads
		/// with trailing spaces. A row stored with "abc" reads back as "abc" followed by twelve
		/// spaces. Because != compares exactly, assigning the unpadded "abc" to that row counts as
		/// a change and raises both events.
		/// </summary>
		private string _USERID;
		
		private string _ImpersonatedUserId;
		
		/// <summary>
		/// USERDATE, STRTDATE and ENDDATE start as DateTime.MinValue, which is below the SQL Server
		/// datetime range, so they need real values before an insert.
		/// </summary>
		private System.DateTime _USERDATE;
		
		/// <summary>
		/// The option fields use byte for TinyInt columns, whose range is 0 to 255, and short for
		/// the SmallInt eDMOption column.
		/// </summary>
		private byte _eDMInvoiceOption;
		
		private short _eDMOption;
		
		private byte _eDMExpenseOption;
		
		private byte _eDMSalesOption;
		
		private byte _eDM_Show_Receipts;
		
		/// <summary>
		/// No setter here requires STRTDATE to come before ENDDATE.
		/// </summary>
		private System.DateTime _STRTDATE;
		
		private System.DateTime _ENDDATE;
		
		/// <summary>
		/// This field is filled from the table's identity column rather than by callers.
		/// </summary>
		private int _DEX_ROW_ID;

    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks have no body here, so calls to them do nothing unless another part of this
    /// partial class implements them. No OnCreated hook is declared in this class.
    /// </summary>
    partial void OnUSERIDChanging(string value);
    partial void OnUSERIDChanged();
    partial void OnImpersonatedUserIdChanging(string value);
    partial void OnImpersonatedUserIdChanged();
    partial void OnUSERDATEChanging(System.DateTime value);
    partial void OnUSERDATEChanged();
    partial void OneDMInvoiceOptionChanging(byte value);
    partial void OneDMInvoiceOptionChanged();
    partial void OneDMOptionChanging(short value);
    partial void OneDMOptionChanged();
    partial void OneDMExpenseOptionChanging(byte value);
    partial void OneDMExpenseOptionChanged();
    partial void OneDMSalesOptionChanging(byte value);
    partial void OneDMSalesOptionChanged();
    partial void OneDM_Show_ReceiptsChanging(byte value);
    partial void OneDM_Show_ReceiptsChanged();
    partial void OnSTRTDATEChanging(System.DateTime value);
    partial void OnSTRTDATEChanged();
    partial void OnENDDATEChanging(System.DateTime value);
    partial void OnENDDATEChanged();
    partial void OnDEX_ROW_IDChanging(int value);
    partial void OnDEX_ROW_IDChanged();
    #endregion

        /// <summary>
        /// Runs no code, leaving every field at its default: null strings, zero numbers and
        /// DateTime.MinValue dates. The key strings and the dates therefore need values before an
        /// insert.
        /// </summary>
        public eDM_UserImpersonation()
        {
        }
		
		/// <summary>
		/// The two key members form the row's identity for LINQ to SQL, so they are meant to be set
		/// before the object is inserted or attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImpersonatedUserId", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ImpersonatedUserId
		{
			get
			{
				return this._ImpersonatedUserId;
			}
			set
			{
				if ((this._ImpersonatedUserId != value))
				{
					this.OnImpersonatedUserIdChanging(value);
					this.SendPropertyChanging();
					this._ImpersonatedUserId = value;
					this.SendPropertyChanged("ImpersonatedUserId");
					this.OnImpersonatedUserIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDATE", DbType="DateTime NOT NULL")]
		public System.DateTime USERDATE
		{
			get
			{
				return this._USERDATE;
			}
			set
			{
				if ((this._USERDATE != value))
				{
					this.OnUSERDATEChanging(value);
					this.SendPropertyChanging();
					this._USERDATE = value;
					this.SendPropertyChanged("USERDATE");
					this.OnUSERDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMInvoiceOption", DbType="TinyInt NOT NULL")]
		public byte eDMInvoiceOption
		{
			get
			{
				return this._eDMInvoiceOption;
			}
			set
			{
				if ((this._eDMInvoiceOption != value))
				{
					this.OneDMInvoiceOptionChanging(value);
					this.SendPropertyChanging();
					this._eDMInvoiceOption = value;
					this.SendPropertyChanged("eDMInvoiceOption");
					this.OneDMInvoiceOptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMOption", DbType="SmallInt NOT NULL")]
		public short eDMOption
		{
			get
			{
				return this._eDMOption;
			}
			set
			{
				if ((this._eDMOption != value))
				{
					this.OneDMOptionChanging(value);
					this.SendPropertyChanging();
					this._eDMOption = value;
					this.SendPropertyChanged("eDMOption");
					this.OneDMOptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMExpenseOption", DbType="TinyInt NOT NULL")]
		public byte eDMExpenseOption
		{
			get
			{
				return this._eDMExpenseOption;
			}
			set
			{
				if ((this._eDMExpenseOption != value))
				{
					this.OneDMExpenseOptionChanging(value);
					this.SendPropertyChanging();
					this._eDMExpenseOption = value;
					this.SendPropertyChanged("eDMExpenseOption");
					this.OneDMExpenseOptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMSalesOption", DbType="TinyInt NOT NULL")]
		public byte eDMSalesOption
		{
			get
			{
				return this._eDMSalesOption;
			}
			set
			{
				if ((this._eDMSalesOption != value))
				{
					this.OneDMSalesOptionChanging(value);
					this.SendPropertyChanging();
					this._eDMSalesOption = value;
					this.SendPropertyChanged("eDMSalesOption");
					this.OneDMSalesOptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Show_Receipts", DbType="TinyInt NOT NULL")]
		public byte eDM_Show_Receipts
		{
			get
			{
				return this._eDM_Show_Receipts;
			}
			set
			{
				if ((this._eDM_Show_Receipts != value))
				{
					this.OneDM_Show_ReceiptsChanging(value);
					this.SendPropertyChanging();
					this._eDM_Show_Receipts = value;
					this.SendPropertyChanged("eDM_Show_Receipts");
					this.OneDM_Show_ReceiptsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STRTDATE", DbType="DateTime NOT NULL")]
		public System.DateTime STRTDATE
		{
			get
			{
				return this._STRTDATE;
			}
			set
			{
				if ((this._STRTDATE != value))
				{
					this.OnSTRTDATEChanging(value);
					this.SendPropertyChanging();
					this._STRTDATE = value;
					this.SendPropertyChanged("STRTDATE");
					this.OnSTRTDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENDDATE", DbType="DateTime NOT NULL")]
		public System.DateTime ENDDATE
		{
			get
			{
				return this._ENDDATE;
			}
			set
			{
				if ((this._ENDDATE != value))
				{
					this.OnENDDATEChanging(value);
					this.SendPropertyChanging();
					this._ENDDATE = value;
					this.SendPropertyChanged("ENDDATE");
					this.OnENDDATEChanged();
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated leaves this column out of the INSERT. AutoSync.Always makes LINQ to SQL
		/// read the value back after each insert and update, writing it straight into the Storage
		/// field. For example, setting 5 on a new object does not reach the row, and the object
		/// then holds whatever identity value the database assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int DEX_ROW_ID
		{
			get
			{
				return this._DEX_ROW_ID;
			}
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments when any handler is
		/// attached, and otherwise does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new arguments on each call so that listeners receive the name of the changed
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
