namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_Approval_AccountsResult
	{
		
		private string _ACTNUMST;
		
		private string _ACTDESCR;
		
		private string _Currency_Symbol;
		
		private string _CRDTAMNT;
		
		private string _DEBITAMT;
		
		private string _ORCRDAMT;
		
		private string _ORDBTAMT;
		
		private int _DSTSQNUM;
		
		private int _DEX_ROW_ID;
		
		private string _INTERID;
		
		private string _DistRef;
		
		private string _DistTypeN;
		
		private int _DSTINDX;
		
		private decimal _XCHGRATE;
		
		private short _RTCLCMTD;
		
		private short _DISTTYPE;
		
		private int _AAinst;
		
		private System.Nullable<short> _ICTRX;
		
		public eDM_Approval_AccountsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMST", DbType="Char(129) NOT NULL", CanBeNull=false)]
		public string ACTNUMST
		{
			get
			{
				return this._ACTNUMST;
			}
			set
			{
				if ((this._ACTNUMST != value))
				{
					this._ACTNUMST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTDESCR", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string ACTDESCR
		{
			get
			{
				return this._ACTDESCR;
			}
			set
			{
				if ((this._ACTDESCR != value))
				{
					this._ACTDESCR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Currency_Symbol", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string Currency_Symbol
		{
			get
			{
				return this._Currency_Symbol;
			}
			set
			{
				if ((this._Currency_Symbol != value))
				{
					this._Currency_Symbol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRDTAMNT", DbType="VarChar(12)")]
		public string CRDTAMNT
		{
			get
			{
				return this._CRDTAMNT;
			}
			set
			{
				if ((this._CRDTAMNT != value))
				{
					this._CRDTAMNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEBITAMT", DbType="VarChar(12)")]
		public string DEBITAMT
		{
			get
			{
				return this._DEBITAMT;
			}
			set
			{
				if ((this._DEBITAMT != value))
				{
					this._DEBITAMT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORCRDAMT", DbType="VarChar(12)")]
		public string ORCRDAMT
		{
			get
			{
				return this._ORCRDAMT;
			}
			set
			{
				if ((this._ORCRDAMT != value))
				{
					this._ORCRDAMT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDBTAMT", DbType="VarChar(12)")]
		public string ORDBTAMT
		{
			get
			{
				return this._ORDBTAMT;
			}
			set
			{
				if ((this._ORDBTAMT != value))
				{
					this._ORDBTAMT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSTSQNUM", DbType="Int NOT NULL")]
		public int DSTSQNUM
		{
			get
			{
				return this._DSTSQNUM;
			}
			set
			{
				if ((this._DSTSQNUM != value))
				{
					this._DSTSQNUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", DbType="Int NOT NULL")]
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
					this._DEX_ROW_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="Char(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistRef", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string DistRef
		{
			get
			{
				return this._DistRef;
			}
			set
			{
				if ((this._DistRef != value))
				{
					this._DistRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistTypeN", DbType="VarChar(18)")]
		public string DistTypeN
		{
			get
			{
				return this._DistTypeN;
			}
			set
			{
				if ((this._DistTypeN != value))
				{
					this._DistTypeN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSTINDX", DbType="Int NOT NULL")]
		public int DSTINDX
		{
			get
			{
				return this._DSTINDX;
			}
			set
			{
				if ((this._DSTINDX != value))
				{
					this._DSTINDX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,7) NOT NULL")]
		public decimal XCHGRATE
		{
			get
			{
				return this._XCHGRATE;
			}
			set
			{
				if ((this._XCHGRATE != value))
				{
					this._XCHGRATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RTCLCMTD", DbType="SmallInt NOT NULL")]
		public short RTCLCMTD
		{
			get
			{
				return this._RTCLCMTD;
			}
			set
			{
				if ((this._RTCLCMTD != value))
				{
					this._RTCLCMTD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DISTTYPE", DbType="SmallInt NOT NULL")]
		public short DISTTYPE
		{
			get
			{
				return this._DISTTYPE;
			}
			set
			{
				if ((this._DISTTYPE != value))
				{
					this._DISTTYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AAinst", DbType="Int NOT NULL")]
		public int AAinst
		{
			get
			{
				return this._AAinst;
			}
			set
			{
				if ((this._AAinst != value))
				{
					this._AAinst = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ICTRX", DbType="SmallInt")]
		public System.Nullable<short> ICTRX
		{
			get
			{
				return this._ICTRX;
			}
			set
			{
				if ((this._ICTRX != value))
				{
					this._ICTRX = value;
				}
			}
		}
	}
	
	public partial class eDM_sp_CancelPOLinesResult
	{
		
		private string _PONumber;
		
		private int _ORD;
		
		private int _ErrorCode;
		
		private string _ErrorDesc;
		
		public eDM_sp_CancelPOLinesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONumber", DbType="VarChar(6) NOT NULL", CanBeNull=false)]
		public string PONumber
		{
			get
			{
				return this._PONumber;
			}
			set
			{
				if ((this._PONumber != value))
				{
					this._PONumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL")]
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
					this._ORD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorCode", DbType="Int NOT NULL")]
		public int ErrorCode
		{
			get
			{
				return this._ErrorCode;
			}
			set
			{
				if ((this._ErrorCode != value))
				{
					this._ErrorCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorDesc", DbType="VarChar(9) NOT NULL", CanBeNull=false)]
		public string ErrorDesc
		{
			get
			{
				return this._ErrorDesc;
			}
			set
			{
				if ((this._ErrorDesc != value))
				{
					this._ErrorDesc = value;
				}
			}
		}
	}
	
	public partial class eDM_Combined_Approvals_Select_DetailPOPLineResult
	{
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private string _VNDITNUM;
		
		private string _VNDITDSC;
		
		private string _PONUMBER;
		
		private string _QTYSHPPD;
		
		private string _ProjNum;
		
		private string _PAprojname;
		
		private string _CostCatID;
		
		private string _PACOSTCATNME;
		
		private string _Match;
		
		private string _MQ;
		
		private string _UNITCOST;
		
		private string _EXTDCOST;
		
		private string _MatchRcpt;
		
		private string _LineComment;
		
		private int _RCPTLNNM;
		
		private string _AcctLine;
		
		private string _VCHRNMBR;
		
		private int _SERIES;
		
		private short _DocumentType;
		
		private decimal _XCHGRATE;
		
		private short _RTCLCMTD;
		
		private short _CURRNIDX;
		
		private short _DECPLQTY;
		
		public eDM_Combined_Approvals_Select_DetailPOPLineResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="Char(31) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="Char(101) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VNDITNUM", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string VNDITNUM
		{
			get
			{
				return this._VNDITNUM;
			}
			set
			{
				if ((this._VNDITNUM != value))
				{
					this._VNDITNUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VNDITDSC", DbType="Char(101) NOT NULL", CanBeNull=false)]
		public string VNDITDSC
		{
			get
			{
				return this._VNDITDSC;
			}
			set
			{
				if ((this._VNDITDSC != value))
				{
					this._VNDITDSC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONUMBER", DbType="Char(17) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTYSHPPD", DbType="VarChar(12)")]
		public string QTYSHPPD
		{
			get
			{
				return this._QTYSHPPD;
			}
			set
			{
				if ((this._QTYSHPPD != value))
				{
					this._QTYSHPPD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjNum", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string ProjNum
		{
			get
			{
				return this._ProjNum;
			}
			set
			{
				if ((this._ProjNum != value))
				{
					this._ProjNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAprojname", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PAprojname
		{
			get
			{
				return this._PAprojname;
			}
			set
			{
				if ((this._PAprojname != value))
				{
					this._PAprojname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCatID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string CostCatID
		{
			get
			{
				return this._CostCatID;
			}
			set
			{
				if ((this._CostCatID != value))
				{
					this._CostCatID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATNME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PACOSTCATNME
		{
			get
			{
				return this._PACOSTCATNME;
			}
			set
			{
				if ((this._PACOSTCATNME != value))
				{
					this._PACOSTCATNME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Match", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
		public string Match
		{
			get
			{
				return this._Match;
			}
			set
			{
				if ((this._Match != value))
				{
					this._Match = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQ", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
		public string MQ
		{
			get
			{
				return this._MQ;
			}
			set
			{
				if ((this._MQ != value))
				{
					this._MQ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITCOST", DbType="VarChar(12)")]
		public string UNITCOST
		{
			get
			{
				return this._UNITCOST;
			}
			set
			{
				if ((this._UNITCOST != value))
				{
					this._UNITCOST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTDCOST", DbType="VarChar(12)")]
		public string EXTDCOST
		{
			get
			{
				return this._EXTDCOST;
			}
			set
			{
				if ((this._EXTDCOST != value))
				{
					this._EXTDCOST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MatchRcpt", DbType="Char(17) NOT NULL", CanBeNull=false)]
		public string MatchRcpt
		{
			get
			{
				return this._MatchRcpt;
			}
			set
			{
				if ((this._MatchRcpt != value))
				{
					this._MatchRcpt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineComment", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string LineComment
		{
			get
			{
				return this._LineComment;
			}
			set
			{
				if ((this._LineComment != value))
				{
					this._LineComment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RCPTLNNM", DbType="Int NOT NULL")]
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
					this._RCPTLNNM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcctLine", DbType="Char(129) NOT NULL", CanBeNull=false)]
		public string AcctLine
		{
			get
			{
				return this._AcctLine;
			}
			set
			{
				if ((this._AcctLine != value))
				{
					this._AcctLine = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(17) NOT NULL", CanBeNull=false)]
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
					this._VCHRNMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="Int NOT NULL")]
		public int SERIES
		{
			get
			{
				return this._SERIES;
			}
			set
			{
				if ((this._SERIES != value))
				{
					this._SERIES = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType", DbType="SmallInt NOT NULL")]
		public short DocumentType
		{
			get
			{
				return this._DocumentType;
			}
			set
			{
				if ((this._DocumentType != value))
				{
					this._DocumentType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,7) NOT NULL")]
		public decimal XCHGRATE
		{
			get
			{
				return this._XCHGRATE;
			}
			set
			{
				if ((this._XCHGRATE != value))
				{
					this._XCHGRATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RTCLCMTD", DbType="SmallInt NOT NULL")]
		public short RTCLCMTD
		{
			get
			{
				return this._RTCLCMTD;
			}
			set
			{
				if ((this._RTCLCMTD != value))
				{
					this._RTCLCMTD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURRNIDX", DbType="SmallInt NOT NULL")]
		public short CURRNIDX
		{
			get
			{
				return this._CURRNIDX;
			}
			set
			{
				if ((this._CURRNIDX != value))
				{
					this._CURRNIDX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLQTY", DbType="SmallInt NOT NULL")]
		public short DECPLQTY
		{
			get
			{
				return this._DECPLQTY;
			}
			set
			{
				if ((this._DECPLQTY != value))
				{
					this._DECPLQTY = value;
				}
			}
		}
	}
	
	public partial class eDM_Combined_Approvals_ReadytoSubmitResult
	{
		
		private int _succses;
		
		public eDM_Combined_Approvals_ReadytoSubmitResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_succses", DbType="Int NOT NULL")]
		public int succses
		{
			get
			{
				return this._succses;
			}
			set
			{
				if ((this._succses != value))
				{
					this._succses = value;
				}
			}
		}
	}
	
	public partial class eDM_sp_POPlaceONHOLDResult
	{
		
		private string _PONumber;
		
		private int _ErrorCode;
		
		private string _ErrorDesc;
		
		public eDM_sp_POPlaceONHOLDResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONumber", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
		public string PONumber
		{
			get
			{
				return this._PONumber;
			}
			set
			{
				if ((this._PONumber != value))
				{
					this._PONumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorCode", DbType="Int NOT NULL")]
		public int ErrorCode
		{
			get
			{
				return this._ErrorCode;
			}
			set
			{
				if ((this._ErrorCode != value))
				{
					this._ErrorCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorDesc", DbType="VarChar(91) NOT NULL", CanBeNull=false)]
		public string ErrorDesc
		{
			get
			{
				return this._ErrorDesc;
			}
			set
			{
				if ((this._ErrorDesc != value))
				{
					this._ErrorDesc = value;
				}
			}
		}
	}
}
