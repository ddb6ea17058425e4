namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10301")]
	public partial class SaleLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _ORD;
		
		private string _ITEMNMBR;

		private string _ITEMDESC;

		private string _ITEMCMMT;

		private int? _ACTINDX;

		private string _PAPROJNUMBER;

		private string _PACOSTCATID;

		private string _LOCNCODE;

		private string _CURNCYID;

		private decimal _QUANTITY;

		private decimal _EXTDCOST;

		private decimal _OREXTCST;

		private string _UOFM;

		private decimal _UNITCOST;

		private string _eDM_Document_Path;

		private int? _DPCurrency;

		private int? _DPCurrencyOriginating;

		private int? _DPQuantity;

		private decimal? _TaxAmount;

		private decimal? _OriginatingTaxAmount;

		private string _ItemTaxScheduleID;

		private string _SiteTaxScheduleID;

		private string _TaxDetail;

		private EntitySet<SalesLineComments> _SalesLineComments;

		private EntitySet<SalesApprovals> _SalesApprovals;

		private EntityRef<Sale> _Sale;

    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OneDM_Sales_IDChanging(string value);
    partial void OneDM_Sales_IDChanged();
    partial void OnORDChanging(int value);
    partial void OnORDChanged();
    partial void OnITEMNMBRChanging(string value);
    partial void OnITEMNMBRChanged();
    partial void OnITEMDESCChanging(string value);
    partial void OnITEMDESCChanged();
    partial void OnITEMCMMTChanging(string value);
    partial void OnITEMCMMTChanged();
    partial void OnACTINDXChanging(int? value);
    partial void OnACTINDXChanged();
    partial void OnPAPROJNUMBERChanging(string value);
    partial void OnPAPROJNUMBERChanged();
    partial void OnPACOSTCATIDChanging(string value);
    partial void OnPACOSTCATIDChanged();
    partial void OnLOCNCODEChanging(string value);
    partial void OnLOCNCODEChanged();
    partial void OnCURNCYIDChanging(string value);
    partial void OnCURNCYIDChanged();
    partial void OnQUANTITYChanging(decimal value);
    partial void OnQUANTITYChanged();
    partial void OnEXTDCOSTChanging(decimal value);
    partial void OnEXTDCOSTChanged();
    partial void OnOREXTCSTChanging(decimal value);
    partial void OnOREXTCSTChanged();
    partial void OnUOFMChanging(string value);
    partial void OnUOFMChanged();
    partial void OnUNITCOSTChanging(decimal value);
    partial void OnUNITCOSTChanged();
    partial void OneDM_Document_PathChanging(string value);
    partial void OneDM_Document_PathChanged();
    partial void OnDPCurrencyChanging(int? value);
    partial void OnDPCurrencyChanged();
    partial void OnDPCurrencyOriginatingChanging(int? value);
    partial void OnDPCurrencyOriginatingChanged();
    partial void OnDPQuantityChanging(int? value);
    partial void OnDPQuantityChanged();
    partial void OnTaxAmountChanging(decimal? value);
    partial void OnTaxAmountChanged();
    partial void OnOriginatingTaxAmountChanging(decimal? value);
    partial void OnOriginatingTaxAmountChanged();
    partial void OnItemTaxScheduleIDChanging(string value);
    partial void OnItemTaxScheduleIDChanged();
    partial void OnSiteTaxScheduleIDChanging(string value);
    partial void OnSiteTaxScheduleIDChanged();
    partial void OnTaxDetailChanging(string value);
    partial void OnTaxDetailChanged();
    #endregion
		
		public SaleLine()
		{
			this._SalesLineComments = new EntitySet<SalesLineComments>(new Action<SalesLineComments>(this.attach_SalesLineComments), new Action<SalesLineComments>(this.detach_SalesLineComments));
			this._SalesApprovals = new EntitySet<SalesApprovals>(new Action<SalesApprovals>(this.attach_SalesApprovals), new Action<SalesApprovals>(this.detach_SalesApprovals));
			this._Sale = default(EntityRef<Sale>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Sales_ID
		{
			get
			{
				return this._eDM_Sales_ID;
			}
			set
			{
				if ((this._eDM_Sales_ID != value))
				{
					if (this._Sale.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OneDM_Sales_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
					this.OneDM_Sales_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ORD
		{
			get
			{
				return this._ORD;
			}
			set
			{
				if ((this._ORD != value))
				{
					this.OnORDChanging(value);
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
					this.OnORDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="NVarChar(30)")]
		public string ITEMNMBR
		{
			get
			{
				return this._ITEMNMBR;
			}
			set
			{
				if ((this._ITEMNMBR != value))
				{
					this.OnITEMNMBRChanging(value);
					this.SendPropertyChanging();
					this._ITEMNMBR = value;
					this.SendPropertyChanged("ITEMNMBR");
					this.OnITEMNMBRChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="NVarChar(100)")]
		public string ITEMDESC
		{
			get
			{
				return this._ITEMDESC;
			}
			set
			{
				if ((this._ITEMDESC != value))
				{
					this.OnITEMDESCChanging(value);
					this.SendPropertyChanging();
					this._ITEMDESC = value;
					this.SendPropertyChanged("ITEMDESC");
					this.OnITEMDESCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMCMMT", DbType="NVarChar(500)")]
		public string ITEMCMMT
		{
			get
			{
				return this._ITEMCMMT;
			}
			set
			{
				if ((this._ITEMCMMT != value))
				{
					this.OnITEMCMMTChanging(value);
					this.SendPropertyChanging();
					this._ITEMCMMT = value;
					this.SendPropertyChanged("ITEMCMMT");
					this.OnITEMCMMTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int")]
		public int? ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
				{
					this.OnACTINDXChanging(value);
					this.SendPropertyChanging();
					this._ACTINDX = value;
					this.SendPropertyChanged("ACTINDX");
					this.OnACTINDXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAPROJNUMBER", DbType="NVarChar(15)")]
		public string PAPROJNUMBER
		{
			get
			{
				return this._PAPROJNUMBER;
			}
			set
			{
				if ((this._PAPROJNUMBER != value))
				{
					this.OnPAPROJNUMBERChanging(value);
					this.SendPropertyChanging();
					this._PAPROJNUMBER = value;
					this.SendPropertyChanged("PAPROJNUMBER");
					this.OnPAPROJNUMBERChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="NVarChar(15)")]
		public string PACOSTCATID
		{
			get
			{
				return this._PACOSTCATID;
			}
			set
			{
				if ((this._PACOSTCATID != value))
				{
					this.OnPACOSTCATIDChanging(value);
					this.SendPropertyChanging();
					this._PACOSTCATID = value;
					this.SendPropertyChanged("PACOSTCATID");
					this.OnPACOSTCATIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="NVarChar(10)")]
		public string LOCNCODE
		{
			get
			{
				return this._LOCNCODE;
			}
			set
			{
				if ((this._LOCNCODE != value))
				{
					this.OnLOCNCODEChanging(value);
					this.SendPropertyChanging();
					this._LOCNCODE = value;
					this.SendPropertyChanged("LOCNCODE");
					this.OnLOCNCODEChanged();
				}
			}
		}
		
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
					this.OnCURNCYIDChanging(value);
					this.SendPropertyChanging();
					this._CURNCYID = value;
					this.SendPropertyChanged("CURNCYID");
					this.OnCURNCYIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QUANTITY", DbType="Decimal(19,5) NOT NULL")]
		public decimal QUANTITY
		{
			get
			{
				return this._QUANTITY;
			}
			set
			{
				if ((this._QUANTITY != value))
				{
					this.OnQUANTITYChanging(value);
					this.SendPropertyChanging();
					this._QUANTITY = value;
					this.SendPropertyChanged("QUANTITY");
					this.OnQUANTITYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTDCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal EXTDCOST
		{
			get
			{
				return this._EXTDCOST;
			}
			set
			{
				if ((this._EXTDCOST != value))
				{
					this.OnEXTDCOSTChanging(value);
					this.SendPropertyChanging();
					this._EXTDCOST = value;
					this.SendPropertyChanged("EXTDCOST");
					this.OnEXTDCOSTChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="NVarChar(8)")]
		public string UOFM
		{
			get
			{
				return this._UOFM;
			}
			set
			{
				if ((this._UOFM != value))
				{
					this.OnUOFMChanging(value);
					this.SendPropertyChanging();
					this._UOFM = value;
					this.SendPropertyChanged("UOFM");
					this.OnUOFMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal UNITCOST
		{
			get
			{
				return this._UNITCOST;
			}
			set
			{
				if ((this._UNITCOST != value))
				{
					this.OnUNITCOSTChanging(value);
					this.SendPropertyChanging();
					this._UNITCOST = value;
					this.SendPropertyChanged("UNITCOST");
					this.OnUNITCOSTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="NVarChar(255)")]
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
					this.OneDM_Document_PathChanging(value);
					this.SendPropertyChanging();
					this._eDM_Document_Path = value;
					this.SendPropertyChanged("eDM_Document_Path");
					this.OneDM_Document_PathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrency", DbType="Int")]
		public int? DPCurrency
		{
			get
			{
				return this._DPCurrency;
			}
			set
			{
				if ((this._DPCurrency != value))
				{
					this.OnDPCurrencyChanging(value);
					this.SendPropertyChanging();
					this._DPCurrency = value;
					this.SendPropertyChanged("DPCurrency");
					this.OnDPCurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrencyOriginating", DbType="Int")]
		public int? DPCurrencyOriginating
		{
			get
			{
				return this._DPCurrencyOriginating;
			}
			set
			{
				if ((this._DPCurrencyOriginating != value))
				{
					this.OnDPCurrencyOriginatingChanging(value);
					this.SendPropertyChanging();
					this._DPCurrencyOriginating = value;
					this.SendPropertyChanged("DPCurrencyOriginating");
					this.OnDPCurrencyOriginatingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPQuantity", DbType="Int")]
		public int? DPQuantity
		{
			get
			{
				return this._DPQuantity;
			}
			set
			{
				if ((this._DPQuantity != value))
				{
					this.OnDPQuantityChanging(value);
					this.SendPropertyChanging();
					this._DPQuantity = value;
					this.SendPropertyChanged("DPQuantity");
					this.OnDPQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxAmount", DbType="Decimal(19,5)")]
		public decimal? TaxAmount
		{
			get
			{
				return this._TaxAmount;
			}
			set
			{
				if ((this._TaxAmount != value))
				{
					this.OnTaxAmountChanging(value);
					this.SendPropertyChanging();
					this._TaxAmount = value;
					this.SendPropertyChanged("TaxAmount");
					this.OnTaxAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginatingTaxAmount", DbType="Decimal(19,5)")]
		public decimal? OriginatingTaxAmount
		{
			get
			{
				return this._OriginatingTaxAmount;
			}
			set
			{
				if ((this._OriginatingTaxAmount != value))
				{
					this.OnOriginatingTaxAmountChanging(value);
					this.SendPropertyChanging();
					this._OriginatingTaxAmount = value;
					this.SendPropertyChanged("OriginatingTaxAmount");
					this.OnOriginatingTaxAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemTaxScheduleID", DbType="VarChar(15)")]
		public string ItemTaxScheduleID
		{
			get
			{
				return this._ItemTaxScheduleID;
			}
			set
			{
				if ((this._ItemTaxScheduleID != value))
				{
					this.OnItemTaxScheduleIDChanging(value);
					this.SendPropertyChanging();
					this._ItemTaxScheduleID = value;
					this.SendPropertyChanged("ItemTaxScheduleID");
					this.OnItemTaxScheduleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiteTaxScheduleID", DbType="VarChar(15)")]
		public string SiteTaxScheduleID
		{
			get
			{
				return this._SiteTaxScheduleID;
			}
			set
			{
				if ((this._SiteTaxScheduleID != value))
				{
					this.OnSiteTaxScheduleIDChanging(value);
					this.SendPropertyChanging();
					this._SiteTaxScheduleID = value;
					this.SendPropertyChanged("SiteTaxScheduleID");
					this.OnSiteTaxScheduleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxDetail", DbType="VarChar(15)")]
		public string TaxDetail
		{
			get
			{
				return this._TaxDetail;
			}
			set
			{
				if ((this._TaxDetail != value))
				{
					this.OnTaxDetailChanging(value);
					this.SendPropertyChanging();
					this._TaxDetail = value;
					this.SendPropertyChanged("TaxDetail");
					this.OnTaxDetailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SaleLine_SalesLineComments", Storage="_SalesLineComments", ThisKey="eDM_Sales_ID,ORD", OtherKey="eDM_Sales_ID,ORD")]
		public EntitySet<SalesLineComments> SalesLineComments
		{
			get
			{
				return this._SalesLineComments;
			}
			set
			{
				this._SalesLineComments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SaleLine_SalesApprovals", Storage="_SalesApprovals", ThisKey="eDM_Sales_ID,ORD", OtherKey="eDM_Sales_ID,ORD")]
		public EntitySet<SalesApprovals> SalesApprovals
		{
			get
			{
				return this._SalesApprovals;
			}
			set
			{
				this._SalesApprovals.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SaleLine", Storage="_Sale", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Sale Sale
		{
			get
			{
				return this._Sale.Entity;
			}
			set
			{
				Sale previousValue = this._Sale.Entity;
				if (((previousValue != value) 
							|| (this._Sale.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Sale.Entity = null;
						previousValue.SaleLines.Remove(this);
					}
					this._Sale.Entity = value;
					if ((value != null))
					{
						value.SaleLines.Add(this);
						this._eDM_Sales_ID = value.eDM_Sales_ID;
					}
					else
					{
						this._eDM_Sales_ID = default(string);
					}
					this.SendPropertyChanged("Sale");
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
		
		private void attach_SalesLineComments(SalesLineComments entity)
		{
			this.SendPropertyChanging();
			entity.SaleLine = this;
		}
		
		private void detach_SalesLineComments(SalesLineComments entity)
		{
			this.SendPropertyChanging();
			entity.SaleLine = null;
		}
		
		private void attach_SalesApprovals(SalesApprovals entity)
		{
			this.SendPropertyChanging();
			entity.SaleLine = this;
		}
		
		private void detach_SalesApprovals(SalesApprovals entity)
		{
			this.SendPropertyChanging();
			entity.SaleLine = null;
		}
	}
}
