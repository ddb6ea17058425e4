/*
 * Maps each row of the dbo.eDMPOPrintReportPreview table or view onto one object for LINQ to SQL,
 * which reads rows through the DataContext and writes each column into the private field named by
 * that property's ColumnAttribute Storage. Each column has a private backing field and a public
 * property. The getter returns the field, and the setter writes it only when the new value
 * differs. PONUMBER, address, vendor, shipping and total columns sit side by side with LineNumber,
 * ITEMNMBR, QTYORDER and cost columns in one flat type, with no associations to other classes. No
 * member is marked as a primary key, so LINQ to SQL refuses inserts, updates and deletes submitted
 * for this type and treats its rows as read only.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	/// <summary>
	/// The Name must match the database object exactly, including the dbo schema, because LINQ to
	/// SQL builds its SELECT against this name; renaming the object on the database side needs the
	/// same change here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMPOPrintReportPreview")]
	public class eDMPOPrintReportPreview
	{
		
		/// <summary>
		/// LINQ to SQL fills these backing fields directly through each Storage setting, so loading
		/// a row never runs the property setters; the setters run only when other code assigns a
		/// value.
		/// </summary>
		private string _PONUMBER;
		
		/// <summary>
		/// This is a plain DateTime rather than a nullable one. Until a row is loaded it holds
		/// DateTime.MinValue, and because the mapped column is NOT NULL, a loaded row always
		/// replaces that default.
		/// </summary>
		private System.DateTime _DOCDATE;
		
		private string _CMPNYNAM;
		
		private string _ADDRESS1;
		
		private string _ADDRESS2;
		
		private string _ADDRESS3;
		
		private string _CITY;
		
		private string _STATE;
		
		private string _ZIPCODE;
		
		private string _COUNTRY;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		private string _PURCHCONTACT;
		
		private string _PURCHADDRESS1;
		
		private string _PURCHADDRESS2;
		
		private string _PURCHADDRESS3;
		
		private string _PURCHCITY;
		
		private string _PURCHSTATE;
		
		private string _PURCHZIPCODE;
		
		private string _PURCHCOUNTRY;
		
		private string _PURCHPHONE1;
		
		private string _PURCHFAX;
		
		private string _ShiptoADDRESS1;
		
		private string _ShiptoADDRESS2;
		
		private string _ShiptoADDRESS3;
		
		private string _ShiptoCITY;
		
		private string _ShiptoSTATE;
		
		private string _ShiptoZIPCODE;
		
		private string _ShiptoCOUNTRY;
		
		private string _SHIPMTHD;
		
		private string _PYMTRMID;
		
		private string _CONFIRM1;
		
		private string _InterID;
		
		/// <summary>
		/// A short matching SmallInt, so the value lies between -32768 and 32767.
		/// </summary>
		private short _LineNumber;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		/// <summary>
		/// Nullable because the REQDATE column allows NULL, unlike DOCDATE; a missing date loads as
		/// null, not as a default date.
		/// </summary>
		private System.Nullable<System.DateTime> _REQDATE;
		
		private string _UOFM;
		
		/// <summary>
		/// All the quantity and money fields are Nullable&lt;decimal&gt;. C# lifted arithmetic
		/// therefore turns any sum with a missing operand into null: SUBTOTAL 100.00 plus a null
		/// TAXAMNT gives null, not 100.00.
		/// </summary>
		private System.Nullable<decimal> _QTYORDER;
		
		private System.Nullable<decimal> _UNITCOST;
		
		private System.Nullable<decimal> _EXTDCOST;
		
		private string _LineSHIPMTHD;
		
		private System.Nullable<decimal> _SUBTOTAL;
		
		private System.Nullable<decimal> _TRDISAMT;
		
		private System.Nullable<decimal> _FRTAMNT;
		
		private System.Nullable<decimal> _MSCCHAMT;
		
		private System.Nullable<decimal> _TAXAMNT;
		
		private string _FOB;
		
		private string _CMMTTEXT;
		
		private string _CRNCYSYM;
		
		private string _CURNCYID;
		
		private string _CMMTTEXTHDR;
		
		private string _USERDEF1;
		
		private string _USERDEF2;
		
		private string _USERDEF3;
		
		private string _USERDEF4;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create an empty instance before
		/// filling its fields from a row. Until then every string is null, every number zero or
		/// null, and DOCDATE is DateTime.MinValue.
		/// </summary>
		public eDMPOPrintReportPreview()
		{
		}
		
		/// <summary>
		/// Char(17) without NOT NULL, so PONUMBER can load as null. As a fixed-width char column it
		/// returns a 10-character number as 17 characters with 7 trailing spaces, so comparisons
		/// against untrimmed input can fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONUMBER", DbType="Char(17)")]
		public string PONUMBER
		{
			get
			{
				return this._PONUMBER;
			}
			set
			{
				// The inequality test skips the write when the value is unchanged. For strings it
				// compares contents, not references, so assigning an equal but separate string
				// object leaves the field as it was; nothing else happens here, since no change
				// notification is raised.
				if ((this._PONUMBER != value))
				{
					this._PONUMBER = value;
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
				// DateTime inequality compares ticks only. A new value at the same instant but
				// with a different Kind counts as equal, and the field keeps its old Kind.
				if ((this._DOCDATE != value))
				{
					this._DOCDATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="Char(65)")]
		public string CMPNYNAM
		{
			get
			{
				return this._CMPNYNAM;
			}
			set
			{
				if ((this._CMPNYNAM != value))
				{
					this._CMPNYNAM = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column never holds NULL. A loaded ADDRESS1 is
		/// therefore a string, possibly blank but padded to 61 characters, while code can still
		/// assign null through the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS2", DbType="Char(61) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS3", DbType="Char(61) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Char(35): a 5-character city comes back with 30 trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CITY", DbType="Char(35) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Char(29) NOT NULL, padded to 29 characters like the other char columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="Char(29) NOT NULL", CanBeNull=false)]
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
		/// Kept as text, so leading zeros survive. A 5-character code is returned padded to 11
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZIPCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COUNTRY", DbType="Char(61) NOT NULL", CanBeNull=false)]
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
		/// VENDORID is Char(15) NOT NULL, so a loaded row always has one, though it may be all
		/// spaces.
		/// </summary>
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
					this._VENDORID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The PURCH columns repeat the ADDRESS1 to COUNTRY widths (61, 61, 61, 35, 29, 11, 61) as
		/// a separate set, each NOT NULL, plus PURCHCONTACT at Char(61) and PURCHPHONE1 and
		/// PURCHFAX at Char(21).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHCONTACT", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string PURCHCONTACT
		{
			get
			{
				return this._PURCHCONTACT;
			}
			set
			{
				if ((this._PURCHCONTACT != value))
				{
					this._PURCHCONTACT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string PURCHADDRESS1
		{
			get
			{
				return this._PURCHADDRESS1;
			}
			set
			{
				if ((this._PURCHADDRESS1 != value))
				{
					this._PURCHADDRESS1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHADDRESS2", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string PURCHADDRESS2
		{
			get
			{
				return this._PURCHADDRESS2;
			}
			set
			{
				if ((this._PURCHADDRESS2 != value))
				{
					this._PURCHADDRESS2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHADDRESS3", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string PURCHADDRESS3
		{
			get
			{
				return this._PURCHADDRESS3;
			}
			set
			{
				if ((this._PURCHADDRESS3 != value))
				{
					this._PURCHADDRESS3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHCITY", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string PURCHCITY
		{
			get
			{
				return this._PURCHCITY;
			}
			set
			{
				if ((this._PURCHCITY != value))
				{
					this._PURCHCITY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHSTATE", DbType="Char(29) NOT NULL", CanBeNull=false)]
		public string PURCHSTATE
		{
			get
			{
				return this._PURCHSTATE;
			}
			set
			{
				if ((this._PURCHSTATE != value))
				{
					this._PURCHSTATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHZIPCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string PURCHZIPCODE
		{
			get
			{
				return this._PURCHZIPCODE;
			}
			set
			{
				if ((this._PURCHZIPCODE != value))
				{
					this._PURCHZIPCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHCOUNTRY", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string PURCHCOUNTRY
		{
			get
			{
				return this._PURCHCOUNTRY;
			}
			set
			{
				if ((this._PURCHCOUNTRY != value))
				{
					this._PURCHCOUNTRY = value;
				}
			}
		}
		
		/// <summary>
		/// The phone and fax values are Char(21) strings, not numbers, so formatting characters and
		/// padding come through as stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHPHONE1", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string PURCHPHONE1
		{
			get
			{
				return this._PURCHPHONE1;
			}
			set
			{
				if ((this._PURCHPHONE1 != value))
				{
					this._PURCHPHONE1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PURCHFAX", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string PURCHFAX
		{
			get
			{
				return this._PURCHFAX;
			}
			set
			{
				if ((this._PURCHFAX != value))
				{
					this._PURCHFAX = value;
				}
			}
		}
		
		/// <summary>
		/// The Shipto columns use the same widths as ADDRESS1 to COUNTRY (61, 61, 61, 35, 29, 11,
		/// 61) and are loaded independently of both other address sets.
		/// </summary>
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
		
		/// <summary>
		/// SHIPMTHD and LineSHIPMTHD are two separate Char(15) columns in the same row. Nothing
		/// here copies one into the other or checks that they agree.
		/// </summary>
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
		/// Unlike most char columns here, CONFIRM1 lacks NOT NULL, so it may load as null as well
		/// as blank.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CONFIRM1", DbType="Char(31)")]
		public string CONFIRM1
		{
			get
			{
				return this._CONFIRM1;
			}
			set
			{
				if ((this._CONFIRM1 != value))
				{
					this._CONFIRM1 = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar, unlike the Char columns, returns values without trailing padding, at most 3
		/// characters long; it may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterID", DbType="VarChar(3)")]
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
		/// Declared NOT NULL and mapped to a non-nullable short, so every loaded row has a line
		/// number, zero if the database stores zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="SmallInt NOT NULL")]
		public short LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this._LineNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Char(31) NOT NULL: the item number is always present in a loaded row but padded to 31
		/// characters.
		/// </summary>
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
		
		/// <summary>
		/// Char(101) is the widest fixed-width column in this type, so a short description carries
		/// many trailing spaces.
		/// </summary>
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
		
		/// <summary>
		/// Char(9): a 2-character unit comes back as 2 characters plus 7 spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="Char(9) NOT NULL", CanBeNull=false)]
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
		/// Decimal(19,2) keeps exactly two digits after the point and up to 17 before, so a loaded
		/// quantity such as 12.5 arrives as 12.50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTYORDER", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> QTYORDER
		{
			get
			{
				return this._QTYORDER;
			}
			set
			{
				if ((this._QTYORDER != value))
				{
					this._QTYORDER = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITCOST", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> UNITCOST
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
		
		/// <summary>
		/// EXTDCOST is read from its own column, not computed from QTYORDER and UNITCOST. Nothing
		/// in this type keeps the three values consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTDCOST", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> EXTDCOST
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
		
		/// <summary>
		/// SUBTOTAL, TRDISAMT, FRTAMNT, MSCCHAMT and TAXAMNT each come straight from their columns
		/// with two decimals, and this class computes no total from them.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSCCHAMT", DbType="Decimal(19,2)")]
		public System.Nullable<decimal> MSCCHAMT
		{
			get
			{
				return this._MSCCHAMT;
			}
			set
			{
				if ((this._MSCCHAMT != value))
				{
					this._MSCCHAMT = value;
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
		
		/// <summary>
		/// VarChar(11) without NOT NULL: FOB can be null and is not padded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FOB", DbType="VarChar(11)")]
		public string FOB
		{
			get
			{
				return this._FOB;
			}
			set
			{
				if ((this._FOB != value))
				{
					this._FOB = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(8000) is the largest sized VarChar SQL Server allows. CMMTTEXT is never null in
		/// a loaded row but may be empty, and it keeps its real length without padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMMTTEXT", DbType="VarChar(8000) NOT NULL", CanBeNull=false)]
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
		/// CRNCYSYM, at most 3 characters and nullable, sits beside CURNCYID, a NOT NULL Char(15)
		/// padded to 15 characters; the two are separate columns.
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
		
		/// <summary>
		/// CMMTTEXTHDR has the same VarChar(8000) NOT NULL shape as CMMTTEXT but is read from a
		/// different column.
		/// </summary>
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
		
		/// <summary>
		/// USERDEF1 to USERDEF4 are VarChar(1) NOT NULL, so each loads as a string of at most one
		/// character, possibly empty, never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF1", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF2", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF3", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF4", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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
	}
}
#pragma warning restore 1591
