/*
 * Holds one row of an item listing result for LINQ to SQL, which creates the object with the
 * parameterless constructor and writes each column into the private field named by its
 * ColumnAttribute Storage. There is no TableAttribute, so the type cannot be queried as a table
 * and only receives rows from a result-returning call. Every mapped column is declared NOT NULL,
 * and each public setter assigns only when the new value differs from the stored one.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetCompanyItemsResult
	{
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		/// <summary>
		/// ITEMTYPE is a SmallInt code carried next to ITEMTYPENAME, a VarChar(15) text column.
		/// This class does not check that the two agree.
		/// </summary>
		private short _ITEMTYPE;
		
		private string _ITEMTYPENAME;
		
		/// <summary>
		/// DECPLQTY and DECPLCUR are SmallInt values kept as they arrive, and nothing here applies
		/// them to STNDCOST, CURRCOST or any other value.
		/// </summary>
		private short _DECPLQTY;
		
		private short _DECPLCUR;
		
		/// <summary>
		/// Plain decimals rather than nullable ones, because both Decimal(19,5) columns are NOT
		/// NULL; a NULL in the result could not be stored in these fields.
		/// </summary>
		private decimal _STNDCOST;
		
		private decimal _CURRCOST;
		
		private string _ITMCLSCD;
		
		private string _UOMSCHDL;
		
		private string _PRCLEVEL;
		
		private string _PriceGroup;
		
		private string _SELNGUOM;
		
		public eDM_sp_GetCompanyItemsResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMTYPE", DbType="SmallInt NOT NULL")]
		public short ITEMTYPE
		{
			get
			{
				return this._ITEMTYPE;
			}
			set
			{
				if ((this._ITEMTYPE != value))
				{
					this._ITEMTYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMTYPENAME", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string ITEMTYPENAME
		{
			get
			{
				return this._ITEMTYPENAME;
			}
			set
			{
				if ((this._ITEMTYPENAME != value))
				{
					this._ITEMTYPENAME = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLCUR", DbType="SmallInt NOT NULL")]
		public short DECPLCUR
		{
			get
			{
				return this._DECPLCUR;
			}
			set
			{
				if ((this._DECPLCUR != value))
				{
					this._DECPLCUR = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) keeps five digits after the point and up to 14 before, so a cost of 2.5
		/// loads as 2.50000. C# decimal keeps that scale when printed but still compares it equal
		/// to 2.5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STNDCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal STNDCOST
		{
			get
			{
				return this._STNDCOST;
			}
			set
			{
				if ((this._STNDCOST != value))
				{
					this._STNDCOST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURRCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal CURRCOST
		{
			get
			{
				return this._CURRCOST;
			}
			set
			{
				if ((this._CURRCOST != value))
				{
					this._CURRCOST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITMCLSCD", DbType="Char(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOMSCHDL", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string UOMSCHDL
		{
			get
			{
				return this._UOMSCHDL;
			}
			set
			{
				if ((this._UOMSCHDL != value))
				{
					this._UOMSCHDL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRCLEVEL", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string PRCLEVEL
		{
			get
			{
				return this._PRCLEVEL;
			}
			set
			{
				if ((this._PRCLEVEL != value))
				{
					this._PRCLEVEL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceGroup", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string PriceGroup
		{
			get
			{
				return this._PriceGroup;
			}
			set
			{
				if ((this._PriceGroup != value))
				{
					this._PriceGroup = value;
				}
			}
		}
		
		/// <summary>
		/// Char(9), so a 3-character unit code comes back right-padded with 6 spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SELNGUOM", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string SELNGUOM
		{
			get
			{
				return this._SELNGUOM;
			}
			set
			{
				if ((this._SELNGUOM != value))
				{
					this._SELNGUOM = value;
				}
			}
		}
		
		/// <summary>
		/// Declared after the other members but mapped the same way, since LINQ to SQL matches
		/// columns by name, not by declaration order.
		/// </summary>
		private string _ITCATID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITCATID", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string ITCATID
		{
			get
			{
				return this._ITCATID;
			}
			set
			{
				if ((this._ITCATID != value))
				{
					this._ITCATID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
