/*
 * Holds one row of the receivings selection: a purchase order line tied to a requisition line,
 * with its company, vendor, item, unit, ordered and received quantities, prices, a selection flag
 * and two dates. LINQ to SQL creates each row through the empty constructor and then writes each
 * column straight into the private field named by Storage. Because of that, the setters run only
 * when application code assigns a value. The setters skip the write when the value is unchanged
 * and raise no change events, so nothing records edits made to these rows.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetReceivingsSelectionResult
	{
		
		/// <summary>
		/// LINQ to SQL calls this parameterless constructor to create each row object before
		/// filling it. If it were replaced by a constructor with parameters, the mapping could no
		/// longer create rows.
		/// </summary>
		public eDM_sp_GetReceivingsSelectionResult()
		{
		}
		
		private int _ID;
		
		private string _PONUMBER;
		
		private int _PO_ORD;
		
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
		
		private decimal _UnitPrice;
		
		private decimal _TotalPrice;
		
		private bool _Selected;
		
		private System.DateTime _DOCDATE;
		
		private System.Nullable<int> _DPCurrency;
		
		private System.Nullable<int> _DPQuantity;
		
		private System.Nullable<System.DateTime> _REQDATE;
		
		/// <summary>
		/// ID, PO_ORD and Requisition_ORD are Int NOT NULL columns, so they map to plain int and
		/// can never be null. A 0 here means the column held 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// PONUMBER is VarChar(17) NOT NULL, hence CanBeNull=false. It never arrives as null,
		/// though an empty string is still possible.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONUMBER", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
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
					this._PONUMBER = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PO_ORD", DbType="Int NOT NULL")]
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
					this._PO_ORD = value;
				}
			}
		}
		
		/// <summary>
		/// This is NVarChar(21) NOT NULL, the same type as the requisition id in the other query
		/// results, so ids from those results can be compared with it directly as strings.
		/// </summary>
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
					this._eDM_Requisition_ID = value;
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
					this._Requisition_ORD = value;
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
					this._INTERID = value;
				}
			}
		}
		
		/// <summary>
		/// VENDORID, VENDNAME, ITEMNMBR, ITEMDESC and UOFM lack NOT NULL, so any of them can arrive
		/// as null. Code that trims or compares them must check for null first.
		/// </summary>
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
					this._VENDORID = value;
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
					this._VENDNAME = value;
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
					this._ITEMNMBR = value;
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
					this._ITEMDESC = value;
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
					this._UOFM = value;
				}
			}
		}
		
		/// <summary>
		/// The five amounts are Decimal(19,5): up to 14 digits before the point and 5 after, which
		/// a .NET decimal holds exactly. For example, 12.34567 stays 12.34567 and is not rounded.
		/// </summary>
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
					this._QTYReceived = value;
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
					this._QTYOrdered = value;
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
					this._QUANTITY = value;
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
					this._UnitPrice = value;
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
					this._TotalPrice = value;
				}
			}
		}
		
		/// <summary>
		/// The Bit NOT NULL column maps to bool, so a 1 in the column reads as true and a 0 as
		/// false.
		/// </summary>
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
					this._Selected = value;
				}
			}
		}
		
		/// <summary>
		/// DOCDATE is NOT NULL and so maps to a plain DateTime, while REQDATE below is nullable and
		/// reads as null when its column is NULL.
		/// </summary>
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
					this._DOCDATE = value;
				}
			}
		}
		
		/// <summary>
		/// DPCurrency and DPQuantity are nullable Int columns. The setter compares them with lifted
		/// operators: setting null over null skips the write, and setting 2 over null stores 2.
		/// </summary>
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
					this._DPCurrency = value;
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
					this._DPQuantity = value;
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
					this._REQDATE = value;
				}
			}
		}
		
	}
}
