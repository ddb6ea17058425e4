namespace RequisitionsManagement.Models.DAL {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM0009")]
	public class eDM0009 : INotifyPropertyChanging, INotifyPropertyChanged	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _DOCNUMBR;
		
		private string _VENDORID;
		
		private string _VCHRNMBR;
		
		private short _DOCTYPE;
		
		private short _SERIES;
		
		private string _USERID;
		
		private byte _eDM_Approval_Hold;
		
		private short _Status;
		
		private string _eDM_AppName;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private System.DateTime _eDM_Approval_Date;
		
		private int _DEX_ROW_ID;
		
		public eDM0009()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCNUMBR", DbType="Char(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._DOCNUMBR = value;
					this.SendPropertyChanged("DOCNUMBR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._VENDORID = value;
					this.SendPropertyChanged("VENDORID");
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
					this.SendPropertyChanging();
					this._VCHRNMBR = value;
					this.SendPropertyChanged("VCHRNMBR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="SmallInt NOT NULL")]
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
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="SmallInt NOT NULL")]
		public short SERIES
		{
			get
			{
				return this._SERIES;
			}
			set
			{
				if ((this._SERIES != value))
				{
					this.SendPropertyChanging();
					this._SERIES = value;
					this.SendPropertyChanged("SERIES");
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
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Hold", DbType="TinyInt NOT NULL")]
		public byte eDM_Approval_Hold
		{
			get
			{
				return this._eDM_Approval_Hold;
			}
			set
			{
				if ((this._eDM_Approval_Hold != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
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
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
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
					this.SendPropertyChanging();
					this._eDM_AppName = value;
					this.SendPropertyChanged("eDM_AppName");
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
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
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
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Approval_Date
		{
			get
			{
				return this._eDM_Approval_Date;
			}
			set
			{
				if ((this._eDM_Approval_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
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
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
