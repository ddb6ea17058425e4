/*
 * Maps one location row: a code, a description and a postal address split into three address
 * lines, city, state, zip code and country. Its columns, Char widths and NOT NULL declarations are
 * identical to those of eDM_sp_GetCompanySitesByUserResult and eDM_sp_GetDeliverySitesResult, so a
 * row of any of the three has the same shape. LINQ to SQL loads values straight into the Storage
 * fields.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCompanySitesResult
	{
		
		private string _LOCNCODE;
		
		/// <summary>
		/// Required by LINQ to SQL, which creates the row with no arguments and then fills the
		/// fields.
		/// </summary>
		public eDM_sp_GetCompanySitesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string LOCNCODE
		{
			get
			{
				return this._LOCNCODE;
			}
			set
			{
				// Ordinal string comparison: 'MAIN' and a padded 'MAIN       ' differ, so
				// assigning a trimmed code over a loaded one does replace it.
				if ((this._LOCNCODE != value))
				{
					this._LOCNCODE = value;
				}
			}
		}
		
		private string _LOCNDSCR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNDSCR", DbType="Char(31) NOT NULL", CanBeNull=false)]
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
		
		
		private string _ADDRESS1;
		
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
		
		private string _ADDRESS2;
		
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
		
		private string _ADDRESS3;
		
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
		
		private string _STATE;
		
		/// <summary>
		/// STATE is Char(29) NOT NULL, so a short value comes back padded with spaces to 29
		/// characters.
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
		
		private string _ZIPCODE;
		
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
		
		private string _COUNTRY;
		
		/// <summary>
		/// COUNTRY shares the Char(61) width of the address lines and, like every column in this
		/// row, is mapped with CanBeNull=false.
		/// </summary>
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
