/*
 * Holds one delivery-site row: a location code and description, three address lines, then city,
 * state, zip code and country. Every column is a fixed-width Char mapped NOT NULL, so text read
 * back can be padded with trailing spaces up to the declared width. Callers comparing or
 * displaying these values may need to trim them. No Name is given in any column attribute, so each
 * property name must match a column name in the result.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetCustomerDeliverySitesResult
	{
		
		private string _LOCNCODE;
		
		private string _LOCNDSCR;
		
		private string _ADDRESS1;
		
		private string _ADDRESS2;
		
		private string _ADDRESS3;
		
		private string _CITY;
		
		private string _STATE;
		
		private string _ZIPCODE;
		
		private string _COUNTRY;
		
		public eDM_sp_GetCustomerDeliverySitesResult()
		{
		}
		
		/// <summary>
		/// LOCNCODE and LOCNDSCR are both Char(15), so neither value arrives longer than fifteen
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string LOCNCODE
		{
			get
			{
				return this._LOCNCODE;
			}
			set
			{
				if ((this._LOCNCODE != value))
				{
					this._LOCNCODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNDSCR", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string LOCNDSCR
		{
			get
			{
				return this._LOCNDSCR;
			}
			set
			{
				if ((this._LOCNDSCR != value))
				{
					this._LOCNDSCR = value;
				}
			}
		}
		
		/// <summary>
		/// ADDRESS1, ADDRESS2 and ADDRESS3 share the Char(61) width and the non-null mapping, so
		/// code filling an address form can treat all three lines alike.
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
		/// CITY is Char(35) and STATE is Char(29), narrower than the address lines.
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
		/// ZIPCODE is kept as Char(11) text rather than a number, so leading zeros and letters
		/// survive.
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
	}
}
#pragma warning restore 1591
