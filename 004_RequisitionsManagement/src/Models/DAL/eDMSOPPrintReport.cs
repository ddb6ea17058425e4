/*
 * Maps each row of dbo.eDMSOPPrintReport to a plain object that LINQ to SQL fills when a query
 * over it runs. Every public property carries a ColumnAttribute whose Storage names the private
 * field behind it, so the materializer writes straight into those fields, and the setters run only
 * when other code assigns values. No column is marked IsPrimaryKey, so a DataContext can query
 * these objects but cannot insert, update or delete them through its Table of this type. The class
 * keeps no state beyond one field per column, and its members need no call order.
 */
namespace RequisitionsManagement.Models.DAL {
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	
	/// <summary>
	/// The Name given here is the only link to the database object, with its schema prefix
	/// included. Changing this string points every query at a different object, while renaming the
	/// class alone changes no SQL. Because no column is a key, LINQ to SQL gives the rows no
	/// identity, so two rows with equal values still become two separate objects rather than being
	/// merged into one.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMSOPPrintReport")]
	public class eDMSOPPrintReport
	{
		
		/// <summary>
		/// Backing fields, one per mapped column. Each name must match the Storage string in its
		/// ColumnAttribute character for character, because LINQ to SQL finds the field through
		/// that string. A mismatch makes the mapping fail when the DataContext first builds its
		/// model, not when the project compiles.
		/// </summary>
		private string _SOPNUMBE;
		
		/// <summary>
		/// Declared as int, not int?, because the column is NOT NULL. If a NULL ever reached this
		/// column, materialization would throw instead of giving zero.
		/// </summary>
		private int _SOPTYPE;
		
		/// <summary>
		/// This is a non-nullable DateTime, so until a row is loaded it holds DateTime.MinValue.
		/// That value is below the lowest value a SQL datetime column can store.
		/// </summary>
		private System.DateTime _DOCDATE;
		
		private System.DateTime _DUEDATE;
		
		/// <summary>
		/// String fields stay null after construction and are filled only by materialization or by
		/// the setters.
		/// </summary>
		private string _CUSTNAME;
		
		private string _CSTPONBR;
		
		private string _CNTCPRSN;
		
		private string _LOCATNNM;
		
		/// <summary>
		/// ADDRESS1 through COUNTRY map to nullable Char columns, so these fields can be null for a
		/// loaded row. The BillTo and Shipto groups that follow are NOT NULL.
		/// </summary>
		private string _ADDRESS1;
		
		private string _ADDRESS2;
		
		private string _ADDRESS3;
		
		private string _CITY;
		
		private string _STATE;
		
		private string _ZIPCODE;
		
		private string _COUNTRY;
		
		/// <summary>
		/// The BillTo group is mapped NOT NULL with CanBeNull=false. A loaded row gives strings
		/// here, though they may be blank or padded.
		/// </summary>
		private string _BillToADDRESS1;
		
		private string _BillToADDRESS2;
		
		private string _BillToADDRESS3;
		
		private string _BillToCITY;
		
		private string _BillToSTATE;
		
		private string _BillToZIPCODE;
		
		private string _BillToCOUNTRY;
		
		private string _CUSTNMBR;
		
		/// <summary>
		/// The ShipTo and Shipto fields form one group of NOT NULL columns, even though the prefix
		/// is spelled in two ways. The Storage strings below use these exact spellings.
		/// </summary>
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
		
		private string _InterID;
		
		/// <summary>
		/// LNITMSEQ is an int mapped to a NOT NULL column, so it is never null for a loaded row. It
		/// sits beside the document-level fields in the same row shape.
		/// </summary>
		private int _LNITMSEQ;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private string _UOFM;
		
		/// <summary>
		/// Nullable decimals mirror nullable Decimal columns. Lifted arithmetic gives null if
		/// either side is null, so QUANTITY * UNITPRCE is null when either one is null.
		/// </summary>
		private System.Nullable<decimal> _QUANTITY;
		
		private System.Nullable<decimal> _UNITPRCE;
		
		private System.Nullable<decimal> _XTNDPRC;
		
		private string _LineSHIPMTHD;
		
		private string _ITMTSHID;
		
		/// <summary>
		/// SUBTOTAL and TAXAMNT use scale 5, while TRDISAMT, FRTAMNT and MISCAMNT use scale 2. Sums
		/// across them therefore mix precisions.
		/// </summary>
		private System.Nullable<decimal> _SUBTOTAL;
		
		private System.Nullable<decimal> _TRDISAMT;
		
		private System.Nullable<decimal> _FRTAMNT;
		
		private System.Nullable<decimal> _MISCAMNT;
		
		private System.Nullable<decimal> _TAXAMNT;
		
		/// <summary>
		/// CMMTTEXT maps to a legacy Text column and is the only one here with UpdateCheck.Never.
		/// CMMTTEXTHDR maps to a NOT NULL NVarChar.
		/// </summary>
		private string _CMMTTEXT;
		
		private string _CRNCYSYM;
		
		private string _CURNCYID;
		
		private string _CMMTTEXTHDR;
		
		/// <summary>
		/// The USRTAB, USERDEF, UDF and UDM fields are kept exactly as named. Their column types
		/// differ from group to group, as the attributes below show.
		/// </summary>
		private string _USRTAB01;
		
		private string _USRTAB02;
		
		private string _USRTAB03;
		
		/// <summary>
		/// Like DOCDATE and DUEDATE, these dates are non-nullable and read as DateTime.MinValue
		/// before any row has been loaded.
		/// </summary>
		private System.DateTime _USRDAT01;
		
		private System.DateTime _USRDAT02;
		
		private string _USERDEF1;
		
		private string _USERDEF2;
		
		private string _USERDEF3;
		
		private string _USERDEF4;
		
		private string _USERDEF5;
		
		private string _UDF1;
		
		private string _UDF2;
		
		private string _UDF3;
		
		private string _UDF4;
		
		private string _UDF5;
		
		/// <summary>
		/// UDM1 through UDM5 are nullable Decimal(19,5) values, so they have one decimal place more
		/// of scale than TRDISAMT but fewer integer digits than QUANTITY.
		/// </summary>
		private System.Nullable<decimal> _UDM1;
		
		private System.Nullable<decimal> _UDM2;
		
		private System.Nullable<decimal> _UDM3;
		
		private System.Nullable<decimal> _UDM4;
		
		private System.Nullable<decimal> _UDM5;
		
		private string _ITMCLSCD;
		
		/// <summary>
		/// The bank fields map to VarChar NOT NULL columns. Unlike the Char columns above, VarChar
		/// values come back without padding to the declared length.
		/// </summary>
		private string _BANKNAME;
		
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
		
		/// <summary>
		/// CmpUserDef1 and CmpUSerDef2 keep their differing capitalisation. Each Storage string has
		/// to repeat it exactly.
		/// </summary>
		private string _CmpUserDef1;
		
		private string _CmpUSerDef2;
		
		/// <summary>
		/// INET1 through INET5 are nullable VarChar(201) strings. They are read as stored, with no
		/// trailing-space padding.
		/// </summary>
		private string _INET1;
		
		private string _INET2;
		
		private string _INET3;
		
		private string _INET4;
		
		private string _INET5;
		
		/// <summary>
		/// This is the last mapped column and the only nullable Char field outside the opening
		/// address group and the two Cmp fields.
		/// </summary>
		private string _CustTaxRegNum;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to materialize rows. It sets
		/// nothing, so every field starts at its type default until a query fills it: strings and
		/// nullable decimals as null, ints as zero and dates as MinValue.
		/// </summary>
		public eDMSOPPrintReport()
		{
		}
		
		/// <summary>
		/// NVarChar stores Unicode text and is not padded. DbType is used when LINQ to SQL types
		/// query parameters compared with this column and by CreateDatabase. It does not trim or
		/// check values assigned in code, so a 30-character string is accepted here in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPNUMBE", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
		public string SOPNUMBE
		{
			get
			{
				return this._SOPNUMBE;
			}
			set
			{
				// For strings, != compares content, so assigning an equal string skips the write.
				// No event or tracking hook follows the check, so it only decides whether the
				// field changes.
				if ((this._SOPNUMBE != value))
				{
					this._SOPNUMBE = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull is left out because int cannot hold null anyway. NOT NULL in DbType is enough
		/// to describe the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPTYPE", DbType="Int NOT NULL")]
		public int SOPTYPE
		{
			get
			{
				return this._SOPTYPE;
			}
			set
			{
				// For ints, an equal value skips the assignment. Since nothing else follows, the
				// result is the same either way.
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
				// DateTime != compares Ticks only, so two values with the same ticks but a
				// different Kind count as equal and the assignment is skipped.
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
		
		/// <summary>
		/// Char(65) is fixed length, so SQL Server pads stored values with trailing spaces up to 65
		/// characters. Compare or display this value after TrimEnd, or a match against an unpadded
		/// string will fail.
		/// </summary>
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
		
		/// <summary>
		/// No NOT NULL and no CanBeNull, so CanBeNull takes its default of true and the property
		/// may be null for a loaded row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCATNNM", DbType="Char(65)")]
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
		
		/// <summary>
		/// Char(11) padding in practice: a stored value of five characters comes back as an
		/// 11-character string ending in six spaces, so its Length is 11 and not 5.
		/// </summary>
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
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column never holds NULL, and it relies on
		/// this when translating comparisons in queries. Assigning null in code is still accepted,
		/// because the setter does not check.
		/// </summary>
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
		
		/// <summary>
		/// A Char(15) NOT NULL column. A short value comes back padded, so filtering on it in
		/// memory needs the same trimming as the other Char fields.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(15) is nullable and not padded, unlike the Char(15) used for SHIPMTHD and
		/// LineSHIPMTHD. Values of similar kind can therefore differ in trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiptoTaxSchd", DbType="VarChar(15)")]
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
		
		/// <summary>
		/// NVarChar(5) NOT NULL. It is five characters at most in the database, though in-memory
		/// values are not limited.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The column is NOT NULL and int, so a loaded row always carries a number here and a NULL
		/// would throw during materialization.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LNITMSEQ", DbType="Int NOT NULL")]
		public int LNITMSEQ
		{
			get
			{
				return this._LNITMSEQ;
			}
			set
			{
				if ((this._LNITMSEQ != value))
				{
					this._LNITMSEQ = value;
				}
			}
		}
		
		/// <summary>
		/// ITEMNMBR, ITEMDESC and UOFM are nullable NVarChar, so they may be null when a row has no
		/// matching value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="NVarChar(31)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="NVarChar(101)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="NVarChar(9)")]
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
		/// Decimal(22,5) holds up to 17 digits before the point and 5 after. The .NET decimal keeps
		/// the scale it reads, so a stored 12.5 comes back as 12.50000 and prints with its trailing
		/// zeros.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QUANTITY", DbType="Decimal(22,5)")]
		public System.Nullable<decimal> QUANTITY
		{
			get
			{
				return this._QUANTITY;
			}
			set
			{
				// Lifted != on decimal?: null against null counts as equal, so the assignment is
				// skipped, while null against 0 is unequal and 0 is written.
				if ((this._QUANTITY != value))
				{
					this._QUANTITY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITPRCE", DbType="Decimal(22,5)")]
		public System.Nullable<decimal> UNITPRCE
		{
			get
			{
				return this._UNITPRCE;
			}
			set
			{
				if ((this._UNITPRCE != value))
				{
					this._UNITPRCE = value;
				}
			}
		}
		
		/// <summary>
		/// XTNDPRC is stored as it was read. This class does not derive it from QUANTITY and
		/// UNITPRCE, so the three can disagree if the source data does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XTNDPRC", DbType="Decimal(22,5)")]
		public System.Nullable<decimal> XTNDPRC
		{
			get
			{
				return this._XTNDPRC;
			}
			set
			{
				if ((this._XTNDPRC != value))
				{
					this._XTNDPRC = value;
				}
			}
		}
		
		/// <summary>
		/// LineSHIPMTHD is NOT NULL Char(15), while the row also carries the document-level
		/// SHIPMTHD with the same type. Both are padded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineSHIPMTHD", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string LineSHIPMTHD
		{
			get
			{
				return this._LineSHIPMTHD;
			}
			set
			{
				if ((this._LineSHIPMTHD != value))
				{
					this._LineSHIPMTHD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITMTSHID", DbType="VarChar(15)")]
		public string ITMTSHID
		{
			get
			{
				return this._ITMTSHID;
			}
			set
			{
				if ((this._ITMTSHID != value))
				{
					this._ITMTSHID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(22,5)")]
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
		
		/// <summary>
		/// Decimal(19,2) keeps two decimal places, so a stored 19.5 is read back as 19.50, with 17
		/// integer digits available.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXAMNT", DbType="Decimal(22,5)")]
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
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of optimistic-concurrency WHERE clauses,
		/// because SQL Server cannot compare text values with =. Every other column keeps the
		/// default check setting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMMTTEXT", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string CMMTTEXT
		{
			get
			{
				return this._CMMTTEXT;
			}
			set
			{
				if ((this._CMMTTEXT != value))
				{
					this._CMMTTEXT = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(3), nullable and unpadded, so a shorter symbol comes back at its own length.
		/// </summary>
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
					this._CURNCYID = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike CMMTTEXT, this column is NOT NULL and limited to 4000 Unicode characters, so a
		/// loaded row gives a string that is possibly empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMMTTEXTHDR", DbType="NVarChar(4000) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// A NOT NULL DateTime. A loaded value lies within the SQL datetime range, while an
		/// unloaded instance still holds MinValue.
		/// </summary>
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
		
		/// <summary>
		/// USERDEF1 through USERDEF5 are NOT NULL Char(21) and so padded to 21 characters on read.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(1) NOT NULL holds at most one character in the database. An empty string is
		/// allowed, because NOT NULL does not rule it out.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDF1", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string UDF1
		{
			get
			{
				return this._UDF1;
			}
			set
			{
				// The same content check as the other strings applies. A single character or an
				// empty string is compared by value.
				if ((this._UDF1 != value))
				{
					this._UDF1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDF2", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string UDF2
		{
			get
			{
				return this._UDF2;
			}
			set
			{
				if ((this._UDF2 != value))
				{
					this._UDF2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDF3", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string UDF3
		{
			get
			{
				return this._UDF3;
			}
			set
			{
				if ((this._UDF3 != value))
				{
					this._UDF3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDF4", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string UDF4
		{
			get
			{
				return this._UDF4;
			}
			set
			{
				if ((this._UDF4 != value))
				{
					this._UDF4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDF5", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string UDF5
		{
			get
			{
				return this._UDF5;
			}
			set
			{
				if ((this._UDF5 != value))
				{
					this._UDF5 = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) allows 14 digits before the point and 5 after. A value read with fewer
		/// fraction digits comes back with scale 5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDM1", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> UDM1
		{
			get
			{
				return this._UDM1;
			}
			set
			{
				if ((this._UDM1 != value))
				{
					this._UDM1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDM2", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> UDM2
		{
			get
			{
				return this._UDM2;
			}
			set
			{
				if ((this._UDM2 != value))
				{
					this._UDM2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDM3", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> UDM3
		{
			get
			{
				return this._UDM3;
			}
			set
			{
				if ((this._UDM3 != value))
				{
					this._UDM3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDM4", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> UDM4
		{
			get
			{
				return this._UDM4;
			}
			set
			{
				if ((this._UDM4 != value))
				{
					this._UDM4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UDM5", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> UDM5
		{
			get
			{
				return this._UDM5;
			}
			set
			{
				if ((this._UDM5 != value))
				{
					this._UDM5 = value;
				}
			}
		}
		
		/// <summary>
		/// ITMCLSCD is VarChar(11) NOT NULL. It is not padded, unlike the Char item fields
		/// elsewhere in the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITMCLSCD", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
		public string ITMCLSCD
		{
			get
			{
				return this._ITMCLSCD;
			}
			set
			{
				if ((this._ITMCLSCD != value))
				{
					this._ITMCLSCD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANKNAME", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// These bank columns are NOT NULL VarChar, so a loaded row gives strings here, possibly
		/// empty, without trailing padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankADDRESS2", DbType="VarChar(61) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankADDRESS3", DbType="VarChar(61) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCITY", DbType="VarChar(35) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankSTATE", DbType="VarChar(29) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankZIPCODE", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCOUNTRY", DbType="VarChar(61) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// EFTBankAcct, BankIDNum and IntlBankAcctNum are NOT NULL VarChar columns of lengths 35,
		/// 31 and 35.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EFTBankAcct", DbType="VarChar(35) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankIDNum", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntlBankAcctNum", DbType="VarChar(35) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// VarChar(25) NOT NULL. Compare this with CustTaxRegNum at the end of the class, which is
		/// a nullable Char(25) and comes back padded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATRegCode", DbType="VarChar(25) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// BankUserDef1 and BankUserDef2 share the VarChar(1) NOT NULL shape of UDF1 through UDF5.
		/// </summary>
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
		
		/// <summary>
		/// Char(31) with CanBeNull left at its default, so the value is either null or a string
		/// padded to 31 characters.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CmpUSerDef2", DbType="Char(31)")]
		public string CmpUSerDef2
		{
			get
			{
				return this._CmpUSerDef2;
			}
			set
			{
				if ((this._CmpUSerDef2 != value))
				{
					this._CmpUSerDef2 = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(201) is nullable and unpadded, so a loaded value keeps its own length and may be
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET1", DbType="VarChar(201)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET2", DbType="VarChar(201)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET3", DbType="VarChar(201)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET4", DbType="VarChar(201)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET5", DbType="VarChar(201)")]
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
		
		/// <summary>
		/// This is a nullable Char(25). A non-null value is padded to 25 characters, so trim it
		/// before comparing it with VATRegCode or any user input.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustTaxRegNum", DbType="Char(25)")]
		public string CustTaxRegNum
		{
			get
			{
				return this._CustTaxRegNum;
			}
			set
			{
				if ((this._CustTaxRegNum != value))
				{
					this._CustTaxRegNum = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
