#pragma warning disable 1591


namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_Receivings_TEMP")]
	public class Receivings : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private int _ID;
		
		private string _PONUMBER;
		
		private int _PO_ORD;
		
		private string _USERID;
		
		private string _eDM_Requisition_ID;
		
		private int _Requisition_ORD;
		
		private string _INTERID;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private string _UOFM;
		
		private decimal _QTYReceived;
		
		private decimal _QTYOrdered;
		
		private decimal _QUANTITY;
		
		private string _CurrencyID;
		
		private decimal _UnitPrice;
		
		private decimal _TotalPrice;
		
		private bool _Selected;
		
		private string _VendorDocNumber;
		
		private System.DateTime _ReceiptDate;
		
		private System.DateTime _DOCDATE;
		
		private System.Nullable<int> _DPCurrency;
		
		private System.Nullable<int> _DPCurrencyOriginating;
		
		private System.Nullable<int> _DPQuantity;
		
		private System.Nullable<System.DateTime> _REQDATE;
		
		public Receivings()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._PONUMBER = value;
					this.SendPropertyChanged("PONUMBER");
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
					this.SendPropertyChanging();
					this._PO_ORD = value;
					this.SendPropertyChanged("PO_ORD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				if ((this._eDM_Requisition_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requisition_ORD", DbType="Int NOT NULL")]
		public int Requisition_ORD
		{
			get
			{
				return this._Requisition_ORD;
			}
			set
			{
				if ((this._Requisition_ORD != value))
				{
					this.SendPropertyChanging();
					this._Requisition_ORD = value;
					this.SendPropertyChanged("Requisition_ORD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="NVarChar(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="NVarChar(64)")]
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
					this.SendPropertyChanging();
					this._VENDNAME = value;
					this.SendPropertyChanged("VENDNAME");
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
					this.SendPropertyChanging();
					this._ITEMNMBR = value;
					this.SendPropertyChanged("ITEMNMBR");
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
					this.SendPropertyChanging();
					this._ITEMDESC = value;
					this.SendPropertyChanged("ITEMDESC");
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
					this.SendPropertyChanging();
					this._UOFM = value;
					this.SendPropertyChanged("UOFM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTYReceived", DbType="Decimal(19,5) NOT NULL")]
		public decimal QTYReceived
		{
			get
			{
				return this._QTYReceived;
			}
			set
			{
				if ((this._QTYReceived != value))
				{
					this.SendPropertyChanging();
					this._QTYReceived = value;
					this.SendPropertyChanged("QTYReceived");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTYOrdered", DbType="Decimal(19,5) NOT NULL")]
		public decimal QTYOrdered
		{
			get
			{
				return this._QTYOrdered;
			}
			set
			{
				if ((this._QTYOrdered != value))
				{
					this.SendPropertyChanging();
					this._QTYOrdered = value;
					this.SendPropertyChanged("QTYOrdered");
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
					this.SendPropertyChanging();
					this._QUANTITY = value;
					this.SendPropertyChanged("QUANTITY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyID", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string CurrencyID
		{
			get
			{
				return this._CurrencyID;
			}
			set
			{
				if ((this._CurrencyID != value))
				{
					this.SendPropertyChanging();
					this._CurrencyID = value;
					this.SendPropertyChanged("CurrencyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Decimal(19,5) NOT NULL")]
		public decimal UnitPrice
		{
			get
			{
				return this._UnitPrice;
			}
			set
			{
				if ((this._UnitPrice != value))
				{
					this.SendPropertyChanging();
					this._UnitPrice = value;
					this.SendPropertyChanged("UnitPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(19,5) NOT NULL")]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Selected", DbType="Bit NOT NULL")]
		public bool Selected
		{
			get
			{
				return this._Selected;
			}
			set
			{
				if ((this._Selected != value))
				{
					this.SendPropertyChanging();
					this._Selected = value;
					this.SendPropertyChanged("Selected");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VendorDocNumber", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string VendorDocNumber
		{
			get
			{
				return this._VendorDocNumber;
			}
			set
			{
				if ((this._VendorDocNumber != value))
				{
					this.SendPropertyChanging();
					this._VendorDocNumber = value;
					this.SendPropertyChanged("VendorDocNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiptDate", DbType="DateTime NOT NULL")]
		public System.DateTime ReceiptDate
		{
			get
			{
				return this._ReceiptDate;
			}
			set
			{
				if ((this._ReceiptDate != value))
				{
					this.SendPropertyChanging();
					this._ReceiptDate = value;
					this.SendPropertyChanged("ReceiptDate");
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
					this.SendPropertyChanging();
					this._DOCDATE = value;
					this.SendPropertyChanged("DOCDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrency", DbType="Int")]
		public System.Nullable<int> DPCurrency
		{
			get
			{
				return this._DPCurrency;
			}
			set
			{
				if ((this._DPCurrency != value))
				{
					this.SendPropertyChanging();
					this._DPCurrency = value;
					this.SendPropertyChanged("DPCurrency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrencyOriginating", DbType="Int")]
		public System.Nullable<int> DPCurrencyOriginating
		{
			get
			{
				return this._DPCurrencyOriginating;
			}
			set
			{
				if ((this._DPCurrencyOriginating != value))
				{
					this.SendPropertyChanging();
					this._DPCurrencyOriginating = value;
					this.SendPropertyChanged("DPCurrencyOriginating");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPQuantity", DbType="Int")]
		public System.Nullable<int> DPQuantity
		{
			get
			{
				return this._DPQuantity;
			}
			set
			{
				if ((this._DPQuantity != value))
				{
					this.SendPropertyChanging();
					this._DPQuantity = value;
					this.SendPropertyChanged("DPQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REQDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> REQDATE
		{
			get
			{
				return this._REQDATE;
			}
			set
			{
				if ((this._REQDATE != value))
				{
					this.SendPropertyChanging();
					this._REQDATE = value;
					this.SendPropertyChanged("REQDATE");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
