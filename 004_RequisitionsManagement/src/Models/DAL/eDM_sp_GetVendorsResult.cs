/*
 * Holds one vendor row: VENDORID, name, TXRGNNUM, first address line, city and currency id. Two
 * properties take a different name from their column through Name: VendorName reads VENDNAME and
 * Address1 reads ADDRESS1. Renaming one of these properties is therefore safe, but renaming the
 * column means editing Name.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetVendorsResult
	{
		
		public eDM_sp_GetVendorsResult()
		{
		}
		
		private string _VENDORID;
		
		/// <summary>
		/// Char(15) NOT NULL pads shorter vendor ids with trailing spaces, so trim before matching
		/// them against the VarChar vendor ids of the address cross-reference result.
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
		
		private string _VendorName;
		
		/// <summary>
		/// Name="VENDNAME" binds this property to the VENDNAME column. Without it, LINQ to SQL
		/// would look for a column called VendorName and fail to find one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VendorName", Name="VENDNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string VendorName
		{
			get
			{
				return this._VendorName;
			}
			set
			{
				if ((this._VendorName != value))
				{
					this._VendorName = value;
				}
			}
		}
		
		
		private string _TXRGNNUM;
		
		/// <summary>
		/// TXRGNNUM, ADDRESS1 and CITY are also fixed-width Char NOT NULL columns, so they arrive
		/// padded with spaces to 25, 61 and 35 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXRGNNUM", DbType="Char(25) NOT NULL", CanBeNull=false)]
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
		
		private string _Address1;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", Name="ADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this._Address1 = value;
				}
			}
		}
		
		private string _CITY;
		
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
		
		private string _CURNCYID;
		
		/// <summary>
		/// CURNCYID is the only column here without NOT NULL, so it is the only property of this
		/// row that can be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="Char(15)")]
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
	}
}
