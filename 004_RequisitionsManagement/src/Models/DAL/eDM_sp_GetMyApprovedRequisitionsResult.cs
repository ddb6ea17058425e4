/*
 * Holds one row of the approved-requisitions stored-procedure result: identifiers, company, user,
 * dates, two decimal amounts and a set of descriptive columns. LINQ to SQL fills each private
 * field named by Storage. The setters store a value only when it differs from the current one and
 * raise no notification. Columns declared without NOT NULL can come back null. The Char columns
 * are fixed-length, so their strings arrive padded with trailing spaces.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetMyApprovedRequisitionsResult
	{
		
		public eDM_sp_GetMyApprovedRequisitionsResult()
		{
		}
		
		private string _eDM_Requisition_ID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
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
		
		private string _PONUMBER;
		
		/// <summary>
		/// Char(17) is fixed-length, so a shorter PONUMBER arrives padded with spaces to 17
		/// characters; trim it before comparing or displaying.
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
		
		private string _INTERID;
		
		/// <summary>
		/// Declared NVarChar here, while the locations result maps INTERID as VarChar(5). Both land
		/// in a .NET string, so the difference does not show on this side.
		/// </summary>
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
		
		private string _CMPNYNAM;
		
		/// <summary>
		/// Nullable Char(65), so the value is either null or a 65-character string padded with
		/// spaces.
		/// </summary>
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
		
		private string _USERID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
					this._USERID = value;
				}
			}
		}
		
		private System.DateTime _DOCDATE;
		
		/// <summary>
		/// A non-nullable DateTime because the column is declared NOT NULL. An instance not filled
		/// from a row holds default(DateTime).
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
		
		private System.Nullable<System.DateTime> _IntegrationTimestamp;
		
		/// <summary>
		/// Nullable, so HasValue is false when the column is NULL. The setter's != uses lifted
		/// comparison: null over null stores nothing, while a date over null is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegrationTimestamp", DbType="DateTime")]
		public System.Nullable<System.DateTime> IntegrationTimestamp
		{
			get
			{
				return this._IntegrationTimestamp;
			}
			set
			{
				if ((this._IntegrationTimestamp != value))
				{
					this._IntegrationTimestamp = value;
				}
			}
		}
		
		private string _CURNCYID;
		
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
		
		private decimal _SUBTOTAL;
		
		/// <summary>
		/// Decimal(19,5) allows up to 14 digits before the point and 5 after, which fits in
		/// System.Decimal without loss.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(19,5) NOT NULL")]
		public decimal SUBTOTAL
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
		
		private decimal _ORSUBTOT;
		
		/// <summary>
		/// Same type and range as SUBTOTAL. The two are separate columns, and neither property is
		/// computed from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORSUBTOT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORSUBTOT
		{
			get
			{
				return this._ORSUBTOT;
			}
			set
			{
				if ((this._ORSUBTOT != value))
				{
					this._ORSUBTOT = value;
				}
			}
		}
		
		private string _VENDORID;
		
		/// <summary>
		/// VENDORID, VENDNAME, ITEMNMBR and ITEMDESC are all nullable, so a row may carry null for
		/// any of them.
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
		
		private string _VENDNAME;
		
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
		
		private string _ITEMNMBR;
		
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
		
		private string _ITEMDESC;
		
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
		
		private string _ACTNUMST;
		
		/// <summary>
		/// Char(129), so a non-null value is padded with spaces to 129 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMST", DbType="Char(129)")]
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
		
		private string _ACTDESCR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTDESCR", DbType="Char(51)")]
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
		
		private string _ATTCH;
		
		/// <summary>
		/// ATTCH and CMNTS are nullable ten-character strings, and this type attaches no meaning to
		/// their contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATTCH", DbType="VarChar(10)")]
		public string ATTCH
		{
			get
			{
				return this._ATTCH;
			}
			set
			{
				if ((this._ATTCH != value))
				{
					this._ATTCH = value;
				}
			}
		}
		
		private string _CMNTS;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMNTS", DbType="VarChar(10)")]
		public string CMNTS
		{
			get
			{
				return this._CMNTS;
			}
			set
			{
				if ((this._CMNTS != value))
				{
					this._CMNTS = value;
				}
			}
		}
		
	}
}
