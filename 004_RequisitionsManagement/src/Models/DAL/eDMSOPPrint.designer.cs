#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq.Mapping;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMSOPPrint")]
	public class eDMSOPPrint
	{
		
		private string _SOPNUMBE;
		
		private short _SOPTYPE;
		
		private System.DateTime _DOCDATE;
		
		private System.DateTime _DUEDATE;
		
		private string _CUSTNAME;
		
		private string _CSTPONBR;
		
		private string _CNTCPRSN;
		
		private string _LOCATNNM;
		
		private string _ADDRESS1;
		
		private string _ADDRESS2;
		
		private string _ADDRESS3;
		
		private string _CITY;
		
		private string _STATE;
		
		private string _ZIPCODE;
		
		private string _COUNTRY;
		
		private string _BillToADDRESS1;
		
		private string _BillToADDRESS2;
		
		private string _BillToADDRESS3;
		
		private string _BillToCITY;
		
		private string _BillToSTATE;
		
		private string _BillToZIPCODE;
		
		private string _BillToCOUNTRY;
		
		private string _CUSTNMBR;
		
		private string _ShipToName;
		
		private string _ShiptoADDRESS1;
		
		private string _ShiptoADDRESS2;
		
		private string _ShiptoADDRESS3;
		
		private string _ShiptoCITY;
		
		private string _ShiptoSTATE;
		
		private string _ShiptoZIPCODE;
		
		private string _ShiptoCOUNTRY;
		
		private string _SHIPMTHD;
		
		private string _ShiptoTaxSchd;
		
		private string _PYMTRMID;
		
		private string _ADRSCODE;
		
		private string _InterID;
		
		private System.Nullable<decimal> _SUBTOTAL;
		
		private System.Nullable<decimal> _TRDISAMT;
		
		private System.Nullable<decimal> _FRTAMNT;
		
		private System.Nullable<decimal> _MISCAMNT;
		
		private System.Nullable<decimal> _TAXAMNT;
		
		private string _CRNCYSYM;
		
		private string _CURNCYID;
		
		private string _CMMTTEXTHDR;
		
		private string _USRTAB01;
		
		private string _USRTAB02;
		
		private string _USRTAB03;
		
		private System.DateTime _USRDAT01;
		
		private System.DateTime _USRDAT02;
		
		private string _USERDEF1;
		
		private string _USERDEF2;
		
		private string _USERDEF3;
		
		private string _USERDEF4;
		
		private string _USERDEF5;
		
		private string _BANKNAME;
		
		private string _BankADDRESS1;
		
		private string _BankADDRESS2;
		
		private string _BankADDRESS3;
		
		private string _BankCITY;
		
		private string _BankSTATE;
		
		private string _BankZIPCODE;
		
		private string _BankCOUNTRY;
		
		private string _EFTBankAcct;
		
		private string _BankIDNum;
		
		private string _IntlBankAcctNum;
		
		private string _VATRegCode;
		
		private string _BankUserDef1;
		
		private string _BankUserDef2;
		
		private string _CmpUserDef1;
		
		private string _CmpUserDef2;
		
		private string _INET1;
		
		private string _INET2;
		
		private string _INET3;
		
		private string _INET4;
		
		private string _INET5;
		
		private string _TXRGNNUM;
		
		public eDMSOPPrint()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPNUMBE", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string SOPNUMBE
		{
			get
			{
				return this._SOPNUMBE;
			}
			set
			{
				if ((this._SOPNUMBE != value))
				{
					this._SOPNUMBE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPTYPE", DbType="SmallInt NOT NULL")]
		public short SOPTYPE
		{
			get
			{
				return this._SOPTYPE;
			}
			set
			{
				if ((this._SOPTYPE != value))
				{
					this._SOPTYPE = value;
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
					this._DOCDATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUEDATE", DbType="DateTime NOT NULL")]
		public System.DateTime DUEDATE
		{
			get
			{
				return this._DUEDATE;
			}
			set
			{
				if ((this._DUEDATE != value))
				{
					this._DUEDATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string CUSTNAME
		{
			get
			{
				return this._CUSTNAME;
			}
			set
			{
				if ((this._CUSTNAME != value))
				{
					this._CUSTNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CSTPONBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string CSTPONBR
		{
			get
			{
				return this._CSTPONBR;
			}
			set
			{
				if ((this._CSTPONBR != value))
				{
					this._CSTPONBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNTCPRSN", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string CNTCPRSN
		{
			get
			{
				return this._CNTCPRSN;
			}
			set
			{
				if ((this._CNTCPRSN != value))
				{
					this._CNTCPRSN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCATNNM", DbType="Char(31)")]
		public string LOCATNNM
		{
			get
			{
				return this._LOCATNNM;
			}
			set
			{
				if ((this._LOCATNNM != value))
				{
					this._LOCATNNM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS1", DbType="Char(61)")]
		public string ADDRESS1
		{
			get
			{
				return this._ADDRESS1;
			}
			set
			{
				if ((this._ADDRESS1 != value))
				{
					this._ADDRESS1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS2", DbType="Char(61)")]
		public string ADDRESS2
		{
			get
			{
				return this._ADDRESS2;
			}
			set
			{
				if ((this._ADDRESS2 != value))
				{
					this._ADDRESS2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS3", DbType="Char(61)")]
		public string ADDRESS3
		{
			get
			{
				return this._ADDRESS3;
			}
			set
			{
				if ((this._ADDRESS3 != value))
				{
					this._ADDRESS3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CITY", DbType="Char(35)")]
		public string CITY
		{
			get
			{
				return this._CITY;
			}
			set
			{
				if ((this._CITY != value))
				{
					this._CITY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="Char(29)")]
		public string STATE
		{
			get
			{
				return this._STATE;
			}
			set
			{
				if ((this._STATE != value))
				{
					this._STATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZIPCODE", DbType="Char(11)")]
		public string ZIPCODE
		{
			get
			{
				return this._ZIPCODE;
			}
			set
			{
				if ((this._ZIPCODE != value))
				{
					this._ZIPCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COUNTRY", DbType="Char(61)")]
		public string COUNTRY
		{
			get
			{
				return this._COUNTRY;
			}
			set
			{
				if ((this._COUNTRY != value))
				{
					this._COUNTRY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BillToADDRESS1
		{
			get
			{
				return this._BillToADDRESS1;
			}
			set
			{
				if ((this._BillToADDRESS1 != value))
				{
					this._BillToADDRESS1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToADDRESS2", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BillToADDRESS2
		{
			get
			{
				return this._BillToADDRESS2;
			}
			set
			{
				if ((this._BillToADDRESS2 != value))
				{
					this._BillToADDRESS2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToADDRESS3", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BillToADDRESS3
		{
			get
			{
				return this._BillToADDRESS3;
			}
			set
			{
				if ((this._BillToADDRESS3 != value))
				{
					this._BillToADDRESS3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToCITY", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string BillToCITY
		{
			get
			{
				return this._BillToCITY;
			}
			set
			{
				if ((this._BillToCITY != value))
				{
					this._BillToCITY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToSTATE", DbType="Char(29) NOT NULL", CanBeNull=false)]
		public string BillToSTATE
		{
			get
			{
				return this._BillToSTATE;
			}
			set
			{
				if ((this._BillToSTATE != value))
				{
					this._BillToSTATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToZIPCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string BillToZIPCODE
		{
			get
			{
				return this._BillToZIPCODE;
			}
			set
			{
				if ((this._BillToZIPCODE != value))
				{
					this._BillToZIPCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillToCOUNTRY", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BillToCOUNTRY
		{
			get
			{
				return this._BillToCOUNTRY;
			}
			set
			{
				if ((this._BillToCOUNTRY != value))
				{
					this._BillToCOUNTRY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string CUSTNMBR
		{
			get
			{
				return this._CUSTNMBR;
			}
			set
			{
				if ((this._CUSTNMBR != value))
				{
					this._CUSTNMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipToName", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string ShipToName
		{
			get
			{
				return this._ShipToName;
			}
			set
			{
				if ((this._ShipToName != value))
				{
					this._ShipToName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string ShiptoADDRESS1
		{
			get
			{
				return this._ShiptoADDRESS1;
			}
			set
			{
				if ((this._ShiptoADDRESS1 != value))
				{
					this._ShiptoADDRESS1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoADDRESS2", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string ShiptoADDRESS2
		{
			get
			{
				return this._ShiptoADDRESS2;
			}
			set
			{
				if ((this._ShiptoADDRESS2 != value))
				{
					this._ShiptoADDRESS2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoADDRESS3", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string ShiptoADDRESS3
		{
			get
			{
				return this._ShiptoADDRESS3;
			}
			set
			{
				if ((this._ShiptoADDRESS3 != value))
				{
					this._ShiptoADDRESS3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoCITY", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string ShiptoCITY
		{
			get
			{
				return this._ShiptoCITY;
			}
			set
			{
				if ((this._ShiptoCITY != value))
				{
					this._ShiptoCITY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoSTATE", DbType="Char(29) NOT NULL", CanBeNull=false)]
		public string ShiptoSTATE
		{
			get
			{
				return this._ShiptoSTATE;
			}
			set
			{
				if ((this._ShiptoSTATE != value))
				{
					this._ShiptoSTATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoZIPCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string ShiptoZIPCODE
		{
			get
			{
				return this._ShiptoZIPCODE;
			}
			set
			{
				if ((this._ShiptoZIPCODE != value))
				{
					this._ShiptoZIPCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoCOUNTRY", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string ShiptoCOUNTRY
		{
			get
			{
				return this._ShiptoCOUNTRY;
			}
			set
			{
				if ((this._ShiptoCOUNTRY != value))
				{
					this._ShiptoCOUNTRY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SHIPMTHD", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string SHIPMTHD
		{
			get
			{
				return this._SHIPMTHD;
			}
			set
			{
				if ((this._SHIPMTHD != value))
				{
					this._SHIPMTHD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoTaxSchd", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string ShiptoTaxSchd
		{
			get
			{
				return this._ShiptoTaxSchd;
			}
			set
			{
				if ((this._ShiptoTaxSchd != value))
				{
					this._ShiptoTaxSchd = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PYMTRMID", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string PYMTRMID
		{
			get
			{
				return this._PYMTRMID;
			}
			set
			{
				if ((this._PYMTRMID != value))
				{
					this._PYMTRMID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADRSCODE", DbType="Char(15)")]
		public string ADRSCODE
		{
			get
			{
				return this._ADRSCODE;
			}
			set
			{
				if ((this._ADRSCODE != value))
				{
					this._ADRSCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterID", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string InterID
		{
			get
			{
				return this._InterID;
			}
			set
			{
				if ((this._InterID != value))
				{
					this._InterID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> SUBTOTAL
		{
			get
			{
				return this._SUBTOTAL;
			}
			set
			{
				if ((this._SUBTOTAL != value))
				{
					this._SUBTOTAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRDISAMT", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> TRDISAMT
		{
			get
			{
				return this._TRDISAMT;
			}
			set
			{
				if ((this._TRDISAMT != value))
				{
					this._TRDISAMT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FRTAMNT", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> FRTAMNT
		{
			get
			{
				return this._FRTAMNT;
			}
			set
			{
				if ((this._FRTAMNT != value))
				{
					this._FRTAMNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISCAMNT", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> MISCAMNT
		{
			get
			{
				return this._MISCAMNT;
			}
			set
			{
				if ((this._MISCAMNT != value))
				{
					this._MISCAMNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXAMNT", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> TAXAMNT
		{
			get
			{
				return this._TAXAMNT;
			}
			set
			{
				if ((this._TAXAMNT != value))
				{
					this._TAXAMNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNCYSYM", DbType="VarChar(3)")]
		public string CRNCYSYM
		{
			get
			{
				return this._CRNCYSYM;
			}
			set
			{
				if ((this._CRNCYSYM != value))
				{
					this._CRNCYSYM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
					this._CURNCYID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMMTTEXTHDR", DbType="VarChar(8000) NOT NULL", CanBeNull=false)]
		public string CMMTTEXTHDR
		{
			get
			{
				return this._CMMTTEXTHDR;
			}
			set
			{
				if ((this._CMMTTEXTHDR != value))
				{
					this._CMMTTEXTHDR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRTAB01", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USRTAB01
		{
			get
			{
				return this._USRTAB01;
			}
			set
			{
				if ((this._USRTAB01 != value))
				{
					this._USRTAB01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRTAB02", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USRTAB02
		{
			get
			{
				return this._USRTAB02;
			}
			set
			{
				if ((this._USRTAB02 != value))
				{
					this._USRTAB02 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRTAB03", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USRTAB03
		{
			get
			{
				return this._USRTAB03;
			}
			set
			{
				if ((this._USRTAB03 != value))
				{
					this._USRTAB03 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDAT01", DbType="DateTime NOT NULL")]
		public System.DateTime USRDAT01
		{
			get
			{
				return this._USRDAT01;
			}
			set
			{
				if ((this._USRDAT01 != value))
				{
					this._USRDAT01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDAT02", DbType="DateTime NOT NULL")]
		public System.DateTime USRDAT02
		{
			get
			{
				return this._USRDAT02;
			}
			set
			{
				if ((this._USRDAT02 != value))
				{
					this._USRDAT02 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF1", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USERDEF1
		{
			get
			{
				return this._USERDEF1;
			}
			set
			{
				if ((this._USERDEF1 != value))
				{
					this._USERDEF1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF2", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USERDEF2
		{
			get
			{
				return this._USERDEF2;
			}
			set
			{
				if ((this._USERDEF2 != value))
				{
					this._USERDEF2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF3", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USERDEF3
		{
			get
			{
				return this._USERDEF3;
			}
			set
			{
				if ((this._USERDEF3 != value))
				{
					this._USERDEF3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF4", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USERDEF4
		{
			get
			{
				return this._USERDEF4;
			}
			set
			{
				if ((this._USERDEF4 != value))
				{
					this._USERDEF4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF5", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USERDEF5
		{
			get
			{
				return this._USERDEF5;
			}
			set
			{
				if ((this._USERDEF5 != value))
				{
					this._USERDEF5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANKNAME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string BANKNAME
		{
			get
			{
				return this._BANKNAME;
			}
			set
			{
				if ((this._BANKNAME != value))
				{
					this._BANKNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BankADDRESS1
		{
			get
			{
				return this._BankADDRESS1;
			}
			set
			{
				if ((this._BankADDRESS1 != value))
				{
					this._BankADDRESS1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankADDRESS2", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BankADDRESS2
		{
			get
			{
				return this._BankADDRESS2;
			}
			set
			{
				if ((this._BankADDRESS2 != value))
				{
					this._BankADDRESS2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankADDRESS3", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BankADDRESS3
		{
			get
			{
				return this._BankADDRESS3;
			}
			set
			{
				if ((this._BankADDRESS3 != value))
				{
					this._BankADDRESS3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCITY", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string BankCITY
		{
			get
			{
				return this._BankCITY;
			}
			set
			{
				if ((this._BankCITY != value))
				{
					this._BankCITY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankSTATE", DbType="Char(29) NOT NULL", CanBeNull=false)]
		public string BankSTATE
		{
			get
			{
				return this._BankSTATE;
			}
			set
			{
				if ((this._BankSTATE != value))
				{
					this._BankSTATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankZIPCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string BankZIPCODE
		{
			get
			{
				return this._BankZIPCODE;
			}
			set
			{
				if ((this._BankZIPCODE != value))
				{
					this._BankZIPCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCOUNTRY", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string BankCOUNTRY
		{
			get
			{
				return this._BankCOUNTRY;
			}
			set
			{
				if ((this._BankCOUNTRY != value))
				{
					this._BankCOUNTRY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EFTBankAcct", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string EFTBankAcct
		{
			get
			{
				return this._EFTBankAcct;
			}
			set
			{
				if ((this._EFTBankAcct != value))
				{
					this._EFTBankAcct = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankIDNum", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string BankIDNum
		{
			get
			{
				return this._BankIDNum;
			}
			set
			{
				if ((this._BankIDNum != value))
				{
					this._BankIDNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntlBankAcctNum", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string IntlBankAcctNum
		{
			get
			{
				return this._IntlBankAcctNum;
			}
			set
			{
				if ((this._IntlBankAcctNum != value))
				{
					this._IntlBankAcctNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATRegCode", DbType="Char(25) NOT NULL", CanBeNull=false)]
		public string VATRegCode
		{
			get
			{
				return this._VATRegCode;
			}
			set
			{
				if ((this._VATRegCode != value))
				{
					this._VATRegCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankUserDef1", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string BankUserDef1
		{
			get
			{
				return this._BankUserDef1;
			}
			set
			{
				if ((this._BankUserDef1 != value))
				{
					this._BankUserDef1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankUserDef2", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string BankUserDef2
		{
			get
			{
				return this._BankUserDef2;
			}
			set
			{
				if ((this._BankUserDef2 != value))
				{
					this._BankUserDef2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CmpUserDef1", DbType="Char(31)")]
		public string CmpUserDef1
		{
			get
			{
				return this._CmpUserDef1;
			}
			set
			{
				if ((this._CmpUserDef1 != value))
				{
					this._CmpUserDef1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CmpUserDef2", DbType="Char(31)")]
		public string CmpUserDef2
		{
			get
			{
				return this._CmpUserDef2;
			}
			set
			{
				if ((this._CmpUserDef2 != value))
				{
					this._CmpUserDef2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET1", DbType="Char(201)")]
		public string INET1
		{
			get
			{
				return this._INET1;
			}
			set
			{
				if ((this._INET1 != value))
				{
					this._INET1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET2", DbType="Char(201)")]
		public string INET2
		{
			get
			{
				return this._INET2;
			}
			set
			{
				if ((this._INET2 != value))
				{
					this._INET2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET3", DbType="Char(201)")]
		public string INET3
		{
			get
			{
				return this._INET3;
			}
			set
			{
				if ((this._INET3 != value))
				{
					this._INET3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET4", DbType="Char(201)")]
		public string INET4
		{
			get
			{
				return this._INET4;
			}
			set
			{
				if ((this._INET4 != value))
				{
					this._INET4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET5", DbType="Char(201)")]
		public string INET5
		{
			get
			{
				return this._INET5;
			}
			set
			{
				if ((this._INET5 != value))
				{
					this._INET5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXRGNNUM", DbType="Char(25)")]
		public string TXRGNNUM
		{
			get
			{
				return this._TXRGNNUM;
			}
			set
			{
				if ((this._TXRGNNUM != value))
				{
					this._TXRGNNUM = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
