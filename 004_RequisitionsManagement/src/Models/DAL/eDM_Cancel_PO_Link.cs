#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_Cancel_PO_Link")]
	public partial class eDM_Cancel_PO_Link : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is passed with every PropertyChanging event, so listeners are not
		/// told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// PONUMBER and POPRCTNM map to VarChar rather than NVarChar columns, so characters outside
		/// the database's code page cannot be stored as given.
		/// </summary>
		private string _PONUMBER;
		
		private int _PO_ORD;
		
		private string _POPRCTNM;
		
		private int _RCPTLNNM;
		
		private string _INTERID;
		
		private decimal _QTYSHPPD;
		
		private decimal _OREXTCST;
		
		private decimal _QTYMATCH;
		
		private System.Nullable<bool> _Void;
		
		private System.Nullable<bool> _Return;

    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks have no body here, so calls to them do nothing unless another part of this
    /// partial class implements them. OnCreated is the last step of the constructor.
    /// </summary>
    partial void OnCreated();
    partial void OnPONUMBERChanging(string value);
    partial void OnPONUMBERChanged();
    partial void OnPO_ORDChanging(int value);
    partial void OnPO_ORDChanged();
    partial void OnPOPRCTNMChanging(string value);
    partial void OnPOPRCTNMChanged();
    partial void OnRCPTLNNMChanging(int value);
    partial void OnRCPTLNNMChanged();
    partial void OnINTERIDChanging(string value);
    partial void OnINTERIDChanged();
    partial void OnQTYSHPPDChanging(decimal value);
    partial void OnQTYSHPPDChanged();
    partial void OnOREXTCSTChanging(decimal value);
    partial void OnOREXTCSTChanged();
    partial void OnQTYMATCHChanging(decimal value);
    partial void OnQTYMATCHChanged();
    partial void OnVoidChanging(System.Nullable<bool> value);
    partial void OnVoidChanged();
    partial void OnReturnChanging(System.Nullable<bool> value);
    partial void OnReturnChanged();
    #endregion

		public eDM_Cancel_PO_Link()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The five key members form the row's identity for LINQ to SQL, so they are meant to be
		/// set before the object is inserted or attached. No setter here blocks a later change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONUMBER", DbType="VarChar(17) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string PONUMBER
		{
			get
			{
				return this._PONUMBER;
			}
			set
			{
				if ((this._PONUMBER != value))
				{
					this.OnPONUMBERChanging(value);
					this.SendPropertyChanging();
					this._PONUMBER = value;
					this.SendPropertyChanged("PONUMBER");
					this.OnPONUMBERChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PO_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PO_ORD
		{
			get
			{
				return this._PO_ORD;
			}
			set
			{
				if ((this._PO_ORD != value))
				{
					this.OnPO_ORDChanging(value);
					this.SendPropertyChanging();
					this._PO_ORD = value;
					this.SendPropertyChanged("PO_ORD");
					this.OnPO_ORDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POPRCTNM", DbType="VarChar(17) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string POPRCTNM
		{
			get
			{
				return this._POPRCTNM;
			}
			set
			{
				if ((this._POPRCTNM != value))
				{
					this.OnPOPRCTNMChanging(value);
					this.SendPropertyChanging();
					this._POPRCTNM = value;
					this.SendPropertyChanged("POPRCTNM");
					this.OnPOPRCTNMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RCPTLNNM", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int RCPTLNNM
		{
			get
			{
				return this._RCPTLNNM;
			}
			set
			{
				if ((this._RCPTLNNM != value))
				{
					this.OnRCPTLNNMChanging(value);
					this.SendPropertyChanging();
					this._RCPTLNNM = value;
					this.SendPropertyChanged("RCPTLNNM");
					this.OnRCPTLNNMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		/// <summary>
		/// The three decimal columns keep five decimal places, so digits beyond the fifth are not
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTYSHPPD", DbType="Decimal(19,5) NOT NULL")]
		public decimal QTYSHPPD
		{
			get
			{
				return this._QTYSHPPD;
			}
			set
			{
				if ((this._QTYSHPPD != value))
				{
					this.OnQTYSHPPDChanging(value);
					this.SendPropertyChanging();
					this._QTYSHPPD = value;
					this.SendPropertyChanged("QTYSHPPD");
					this.OnQTYSHPPDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OREXTCST", DbType="Decimal(19,5) NOT NULL")]
		public decimal OREXTCST
		{
			get
			{
				return this._OREXTCST;
			}
			set
			{
				if ((this._OREXTCST != value))
				{
					this.OnOREXTCSTChanging(value);
					this.SendPropertyChanging();
					this._OREXTCST = value;
					this.SendPropertyChanged("OREXTCST");
					this.OnOREXTCSTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTYMATCH", DbType="Decimal(19,5) NOT NULL")]
		public decimal QTYMATCH
		{
			get
			{
				return this._QTYMATCH;
			}
			set
			{
				if ((this._QTYMATCH != value))
				{
					this.OnQTYMATCHChanging(value);
					this.SendPropertyChanging();
					this._QTYMATCH = value;
					this.SendPropertyChanged("QTYMATCH");
					this.OnQTYMATCHChanged();
				}
			}
		}
		
		/// <summary>
		/// The lifted != on bool? treats null and false as different. Changing null to false
		/// therefore raises both events and runs both hooks, while setting false again does
		/// nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Void", DbType="Bit")]
		public System.Nullable<bool> Void
		{
			get
			{
				return this._Void;
			}
			set
			{
				if ((this._Void != value))
				{
					this.OnVoidChanging(value);
					this.SendPropertyChanging();
					this._Void = value;
					this.SendPropertyChanged("Void");
					this.OnVoidChanged();
				}
			}
		}
		
		/// <summary>
		/// The bracketed Name quotes the column in the SQL that LINQ to SQL builds, because RETURN
		/// is a reserved word in T-SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Return]", Storage="_Return", DbType="Bit")]
		public System.Nullable<bool> Return
		{
			get
			{
				return this._Return;
			}
			set
			{
				if ((this._Return != value))
				{
					this.OnReturnChanging(value);
					this.SendPropertyChanging();
					this._Return = value;
					this.SendPropertyChanged("Return");
					this.OnReturnChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments only when a handler is
		/// attached.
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
