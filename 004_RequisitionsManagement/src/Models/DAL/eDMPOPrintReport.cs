/*
 * Maps each row of dbo.eDMPOPrintReport to one flat LINQ to SQL object. The object holds
 * purchase-order header values (number, date, company, vendor, three address blocks, shipping and
 * payment codes, totals, currency, comments) next to a single set of line values (line number,
 * item, required date, unit, quantity, costs). Queries fill the private fields named in each
 * Storage setting directly, so the setters run only on application assignments. Nothing is
 * computed here, and every amount is read as stored. No column is a primary key, so LINQ to SQL
 * allows only queries on this type.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL
{
	/// <summary>
	/// No ColumnAttribute sets Name, so each column name comes from its property name. Renaming a
	/// property changes the column it reads, and each Storage string must match its private field
	/// exactly, or mapping fails.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMPOPrintReport")]
	public class eDMPOPrintReport
	{
		/// <summary>
		/// These fields are what query results fill through Storage. That path skips the setter
		/// checks, so the setters only matter to code that builds or edits instances by hand.
		/// </summary>
		private string _PONUMBER;
		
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
		
		private string _PURCHADDRESS1;
		
		private string _PURCHADDRESS2;
		
		private string _PURCHADDRESS3;
		
		private string _PURCHCITY;
		
		private string _PURCHSTATE;
		
		private string _PURCHZIPCODE;
		
		private string _PURCHCOUNTRY;
		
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
		/// SmallInt maps to short, so line numbers range from -32768 to 32767.
		/// </summary>
		private short _LineNumber;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private System.DateTime _REQDATE;
		
		private string _UOFM;
		
		/// <summary>
		/// The money and quantity fields are Nullable&lt;decimal&gt; because their columns lack NOT
		/// NULL. A database NULL arrives as null, not zero, and lifted arithmetic keeps it: a null
		/// QTYORDER times a UNITCOST of 4.50 gives null unless the caller supplies a default.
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
		
		public eDMPOPrintReport()
		{
		}
		
		/// <summary>
		/// Char(17) pads to 17 characters, so "PO100" reads back followed by 12 spaces. Trim it
		/// before display or before comparing it with typed input.
		/// </summary>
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
		
		/// <summary>
		/// DOCDATE and REQDATE are non-nullable DateTime to match DateTime NOT NULL. The SQL
		/// DateTime range is narrower than the .NET one, so DateTime.MinValue has no matching
		/// column value.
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
				// The inequality test skips the assignment when the value is unchanged. No change
				// notification is raised either way, because the class implements no notification
				// interface.
				if ((this._DOCDATE != value))
				{
					this._DOCDATE = value;
				}
			}
		}
		
		/// <summary>
		/// This column has the same Char(65) type as CMPNYNAM in InterCompanies. Equal names are
		/// therefore padded identically and compare equal without trimming.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="Char(65) NOT NULL", CanBeNull=false)]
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
		/// The company address uses widths 61, 61, 61, 35, 29, 11 and 61 for ADDRESS1-3, CITY,
		/// STATE, ZIPCODE and COUNTRY. The PURCH and Shipto blocks repeat the same widths, so text
		/// from any block fits any other.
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
		/// VENDORID and VENDNAME read back space-padded to 15 and 65 characters.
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
		/// A second address block with the same column types as the first. All its columns are NOT
		/// NULL, so a blank line reads back as padding spaces, never as null.
		/// </summary>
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
		/// A third address block with the same widths and the same NOT NULL rule. Its values are
		/// independent of the other two blocks.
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
		/// SHIPMTHD and LineSHIPMTHD share the Char(15) type, so equal codes pad identically and
		/// compare equal directly. Compared with unpadded text, they need trimming.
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
		
		/// <summary>
		/// Char(21) NOT NULL: read back padded to 21 characters and never null.
		/// </summary>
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
		/// CONFIRM1 has no NOT NULL and no CanBeNull setting, and CanBeNull defaults to true.
		/// Unlike most strings here, it can be null, so guard it before calling string methods on
		/// it. CRNCYSYM is the only other nullable string.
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
		/// InterID is VarChar(5), not Char(5) like INTERID in InterCompanies, so it carries no
		/// padding. Comparing the two needs a Trim on the padded side: "AB" versus "AB   ".
		/// </summary>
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
		/// ITEMNMBR reads back padded to 31 characters, and ITEMDESC below to 101.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REQDATE", DbType="DateTime NOT NULL")]
		public System.DateTime REQDATE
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
		/// Char(9): unit codes come back padded to nine characters.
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
		/// Decimal(19,2) keeps two fractional digits and up to 17 integer digits, so every value
		/// read from these columns has at most two decimal places.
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
				// For nullable decimals, != compares values, not scale. Setting 5.00m over a
				// stored 5.0m changes nothing, because the two are equal. Setting 0m over null
				// does assign, because null differs from every value.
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
		/// EXTDCOST is read as stored. This class never derives it from QTYORDER and UNITCOST, so
		/// any check of the two against each other is up to the caller.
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
		/// SUBTOTAL, TRDISAMT, FRTAMNT, MSCCHAMT and TAXAMNT are header amounts read as stored.
		/// Nothing here sums them or relates them to the line costs, and each may be null on its
		/// own.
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
		/// VarChar(11) holds up to 11 characters without padding, unlike the Char columns, so FOB
		/// values compare as stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FOB", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
		/// CMMTTEXT and CMMTTEXTHDR are VarChar(8000) NOT NULL. They carry up to 8000 characters
		/// each, never null, and are not padded.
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
		/// CRNCYSYM is nullable and up to three characters. CURNCYID below is Char(15) NOT NULL, so
		/// it is never null but comes back padded.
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
		/// USERDEF1 through USERDEF4 are VarChar(1) NOT NULL. Each holds at most one character and
		/// is never null when read.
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
				// Like every setter here, this one changes only the in-memory field. LINQ to SQL
				// will not persist it, because the type has no primary key.
				if ((this._USERDEF4 != value))
				{
					this._USERDEF4 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
