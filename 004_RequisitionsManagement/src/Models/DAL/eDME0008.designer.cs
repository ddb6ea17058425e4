#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDME0008")]
	public partial class eDME0008 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private string _EMPLOYID;
		
		private byte _eDM_Admin_User_CB;
		
		private byte _eDM_Enable_Add_AccountEX;
		
		private decimal _eDM_Maximum_Mileage;
		
		private string _eDM_Payroll_User_ID;
		
		private string _VENDORID;
		
		private int _DEX_ROW_ID;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnUSERIDChanging(string value);
    partial void OnUSERIDChanged();
    partial void OnEMPLOYIDChanging(string value);
    partial void OnEMPLOYIDChanged();
    partial void OneDM_Admin_User_CBChanging(byte value);
    partial void OneDM_Admin_User_CBChanged();
    partial void OneDM_Enable_Add_AccountEXChanging(byte value);
    partial void OneDM_Enable_Add_AccountEXChanged();
    partial void OneDM_Maximum_MileageChanging(decimal value);
    partial void OneDM_Maximum_MileageChanged();
    partial void OneDM_Payroll_User_IDChanging(string value);
    partial void OneDM_Payroll_User_IDChanged();
    partial void OnVENDORIDChanging(string value);
    partial void OnVENDORIDChanged();
    partial void OnDEX_ROW_IDChanging(int value);
    partial void OnDEX_ROW_IDChanged();
    #endregion
		
		public eDME0008()
		{
			OnCreated();
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPLOYID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string EMPLOYID
		{
			get
			{
				return this._EMPLOYID;
			}
			set
			{
				if ((this._EMPLOYID != value))
				{
					this.OnEMPLOYIDChanging(value);
					this.SendPropertyChanging();
					this._EMPLOYID = value;
					this.SendPropertyChanged("EMPLOYID");
					this.OnEMPLOYIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Admin_User_CB", DbType="TinyInt NOT NULL")]
		public byte eDM_Admin_User_CB
		{
			get
			{
				return this._eDM_Admin_User_CB;
			}
			set
			{
				if ((this._eDM_Admin_User_CB != value))
				{
					this.OneDM_Admin_User_CBChanging(value);
					this.SendPropertyChanging();
					this._eDM_Admin_User_CB = value;
					this.SendPropertyChanged("eDM_Admin_User_CB");
					this.OneDM_Admin_User_CBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Add_AccountEX", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Add_AccountEX
		{
			get
			{
				return this._eDM_Enable_Add_AccountEX;
			}
			set
			{
				if ((this._eDM_Enable_Add_AccountEX != value))
				{
					this.OneDM_Enable_Add_AccountEXChanging(value);
					this.SendPropertyChanging();
					this._eDM_Enable_Add_AccountEX = value;
					this.SendPropertyChanged("eDM_Enable_Add_AccountEX");
					this.OneDM_Enable_Add_AccountEXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Maximum_Mileage", DbType="Decimal(19,5) NOT NULL")]
		public decimal eDM_Maximum_Mileage
		{
			get
			{
				return this._eDM_Maximum_Mileage;
			}
			set
			{
				if ((this._eDM_Maximum_Mileage != value))
				{
					this.OneDM_Maximum_MileageChanging(value);
					this.SendPropertyChanging();
					this._eDM_Maximum_Mileage = value;
					this.SendPropertyChanged("eDM_Maximum_Mileage");
					this.OneDM_Maximum_MileageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Payroll_User_ID", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string eDM_Payroll_User_ID
		{
			get
			{
				return this._eDM_Payroll_User_ID;
			}
			set
			{
				if ((this._eDM_Payroll_User_ID != value))
				{
					this.OneDM_Payroll_User_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Payroll_User_ID = value;
					this.SendPropertyChanged("eDM_Payroll_User_ID");
					this.OneDM_Payroll_User_IDChanged();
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
					this.OnVENDORIDChanging(value);
					this.SendPropertyChanging();
					this._VENDORID = value;
					this.SendPropertyChanged("VENDORID");
					this.OnVENDORIDChanged();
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
