#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00043")]
	public partial class StoredEmailsExps : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_User_ID;
		
		private decimal _SUBTOTAL;
		
		private decimal _ORSUBTOT;
		
		private string _eDM_Expense_ID;
		
		private short _DOCTYPE;
		
		private System.DateTime _DOCDATE;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private string _INTERID;
		
		private string _eDM_Email_Type;
		
		private int _DEX_ROW_ID;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OneDM_User_IDChanging(string value);
		partial void OneDM_User_IDChanged();
		partial void OnSUBTOTALChanging(decimal value);
		partial void OnSUBTOTALChanged();
		partial void OnORSUBTOTChanging(decimal value);
		partial void OnORSUBTOTChanged();
		partial void OneDM_Expense_IDChanging(string value);
		partial void OneDM_Expense_IDChanged();
		partial void OnDOCTYPEChanging(short value);
		partial void OnDOCTYPEChanged();
		partial void OnDOCDATEChanging(System.DateTime value);
		partial void OnDOCDATEChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OneDM_List_IDChanging(string value);
		partial void OneDM_List_IDChanged();
		partial void OneDM_List_OrderChanging(short value);
		partial void OneDM_List_OrderChanged();
		partial void OnINTERIDChanging(string value);
		partial void OnINTERIDChanged();
		partial void OneDM_Email_TypeChanging(string value);
		partial void OneDM_Email_TypeChanged();
		partial void OnDEX_ROW_IDChanging(int value);
		partial void OnDEX_ROW_IDChanged();
		#endregion

		public StoredEmailsExps()
		{

			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_User_ID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_User_ID
		{
			get
			{
				return this._eDM_User_ID;
			}
			set
			{
				if ((this._eDM_User_ID != value))
				{
					this.OneDM_User_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_User_ID = value;
					this.SendPropertyChanged("eDM_User_ID");
					this.OneDM_User_IDChanged();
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
					this.OnSUBTOTALChanging(value);
					this.SendPropertyChanging();
					this._SUBTOTAL = value;
					this.SendPropertyChanged("SUBTOTAL");
					this.OnSUBTOTALChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORSUBTOT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORSUBTOT
		{
			get
			{
				return this._ORSUBTOT;
			}
			set
			{
				if ((this._ORSUBTOT != value))
				{
					this.OnORSUBTOTChanging(value);
					this.SendPropertyChanging();
					this._ORSUBTOT = value;
					this.SendPropertyChanged("ORSUBTOT");
					this.OnORSUBTOTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="Char(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OneDM_Expense_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
					this.OneDM_Expense_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short DOCTYPE
		{
			get
			{
				return this._DOCTYPE;
			}
			set
			{
				if ((this._DOCTYPE != value))
				{
					this.OnDOCTYPEChanging(value);
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
					this.OnDOCTYPEChanged();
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
					this.OnDOCDATEChanging(value);
					this.SendPropertyChanging();
					this._DOCDATE = value;
					this.SendPropertyChanged("DOCDATE");
					this.OnDOCDATEChanged();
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OneDM_List_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
					this.OneDM_List_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short eDM_List_Order
		{
			get
			{
				return this._eDM_List_Order;
			}
			set
			{
				if ((this._eDM_List_Order != value))
				{
					this.OneDM_List_OrderChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
					this.OneDM_List_OrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="Char(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OnINTERIDChanging(value);
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
					this.OnINTERIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Email_Type", DbType="Char(13) NOT NULL", CanBeNull=false)]
		public string eDM_Email_Type
		{
			get
			{
				return this._eDM_Email_Type;
			}
			set
			{
				if ((this._eDM_Email_Type != value))
				{
					this.OneDM_Email_TypeChanging(value);
					this.SendPropertyChanging();
					this._eDM_Email_Type = value;
					this.SendPropertyChanged("eDM_Email_Type");
					this.OneDM_Email_TypeChanged();
				}
			}
		}
		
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
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
