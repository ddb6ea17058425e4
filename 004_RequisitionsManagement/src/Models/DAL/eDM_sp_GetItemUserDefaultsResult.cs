/*
 * Maps one row of defaults for an item: currency, item number and description, unit, quantity and
 * unit cost, primary vendor, site, GL account, project, cost category, and decimal place settings.
 * Most columns are NOT NULL; FunctionalCurrency, CURRENCYID and the two decimal place columns
 * allow NULL and map to string or int?. LINQ to SQL creates the row with the empty constructor and
 * writes each Storage field directly.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetItemUserDefaultsResult
	{
		
		public eDM_sp_GetItemUserDefaultsResult()
		{
		}
		
		
		private string _FunctionalCurrency;
		
		/// <summary>
		/// Nullable Char(15), the same type as CURRENCYID at the end of the row; the two are
		/// separate columns and either may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FunctionalCurrency", DbType="Char(15)")]
		public string FunctionalCurrency
		{
			get
			{
				return this._FunctionalCurrency;
			}
			set
			{
				if ((this._FunctionalCurrency != value))
				{
					this._FunctionalCurrency = value;
				}
			}
		}
		
		private string _ItemNumber;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemNumber", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string ItemNumber
		{
			get
			{
				return this._ItemNumber;
			}
			set
			{
				if ((this._ItemNumber != value))
				{
					this._ItemNumber = value;
				}
			}
		}
		
		private string _ItemDescription;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemDescription", DbType="Char(101) NOT NULL", CanBeNull=false)]
		public string ItemDescription
		{
			get
			{
				return this._ItemDescription;
			}
			set
			{
				if ((this._ItemDescription != value))
				{
					this._ItemDescription = value;
				}
			}
		}
		
		private string _DefaultUofM;
		
		/// <summary>
		/// Char(9) NOT NULL, the same width as the UOFM columns in the other result types.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultUofM", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string DefaultUofM
		{
			get
			{
				return this._DefaultUofM;
			}
			set
			{
				if ((this._DefaultUofM != value))
				{
					this._DefaultUofM = value;
				}
			}
		}
		
		private decimal _DefaultQTY;
		
		/// <summary>
		/// Decimal(19,5) keeps five places after the point and up to 14 before it; for example,
		/// 12.5 is read back as 12.50000m, which still equals 12.5m under decimal comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultQTY", DbType="Decimal(19,5) NOT NULL")]
		public decimal DefaultQTY
		{
			get
			{
				return this._DefaultQTY;
			}
			set
			{
				// Decimal != compares numeric value, not scale, so assigning 12.5m over a stored
				// 12.50000m is skipped and the stored scale stays.
				if ((this._DefaultQTY != value))
				{
					this._DefaultQTY = value;
				}
			}
		}
		
		private decimal _DefaultUnitCost;
		
		/// <summary>
		/// Same Decimal(19,5) type as DefaultQTY; the largest storable magnitude is
		/// 99999999999999.99999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultUnitCost", DbType="Decimal(19,5) NOT NULL")]
		public decimal DefaultUnitCost
		{
			get
			{
				return this._DefaultUnitCost;
			}
			set
			{
				if ((this._DefaultUnitCost != value))
				{
					this._DefaultUnitCost = value;
				}
			}
		}
		
		/// <summary>
		/// PrimaryVendorID and PrimaryVendorName are both NOT NULL, so this row carries padded
		/// strings here, not null.
		/// </summary>
		private string _PrimaryVendorID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryVendorID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PrimaryVendorID
		{
			get
			{
				return this._PrimaryVendorID;
			}
			set
			{
				if ((this._PrimaryVendorID != value))
				{
					this._PrimaryVendorID = value;
				}
			}
		}
		
		private string _PrimaryVendorName;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryVendorName", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string PrimaryVendorName
		{
			get
			{
				return this._PrimaryVendorName;
			}
			set
			{
				if ((this._PrimaryVendorName != value))
				{
					this._PrimaryVendorName = value;
				}
			}
		}
		
		private string _DefaultSiteID;
		
		/// <summary>
		/// DefaultSiteID uses Char(11), the same width as LOCNCODE in the site result types, so a
		/// trimmed value can be compared against those codes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSiteID", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string DefaultSiteID
		{
			get
			{
				return this._DefaultSiteID;
			}
			set
			{
				if ((this._DefaultSiteID != value))
				{
					this._DefaultSiteID = value;
				}
			}
		}
		
		private int _DefaultGLAccountIndex;
		
		/// <summary>
		/// DefaultGLAccountIndex is a NOT NULL int. The Char(129) and Char(51) columns below match
		/// the ACTNUMST and ACTDESCR widths in eDM_sp_GetGLAccountsResult, so values from both can
		/// be compared once trimmed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGLAccountIndex", DbType="Int NOT NULL")]
		public int DefaultGLAccountIndex
		{
			get
			{
				return this._DefaultGLAccountIndex;
			}
			set
			{
				if ((this._DefaultGLAccountIndex != value))
				{
					this._DefaultGLAccountIndex = value;
				}
			}
		}
		
		private string _DefaultGLAccountNumber;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGLAccountNumber", DbType="Char(129) NOT NULL", CanBeNull=false)]
		public string DefaultGLAccountNumber
		{
			get
			{
				return this._DefaultGLAccountNumber;
			}
			set
			{
				if ((this._DefaultGLAccountNumber != value))
				{
					this._DefaultGLAccountNumber = value;
				}
			}
		}
		
		private string _DefaultGLAccountDescription;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGLAccountDescription", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string DefaultGLAccountDescription
		{
			get
			{
				return this._DefaultGLAccountDescription;
			}
			set
			{
				if ((this._DefaultGLAccountDescription != value))
				{
					this._DefaultGLAccountDescription = value;
				}
			}
		}
		
		private string _DefaultProjectNumber;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultProjectNumber", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string DefaultProjectNumber
		{
			get
			{
				return this._DefaultProjectNumber;
			}
			set
			{
				if ((this._DefaultProjectNumber != value))
				{
					this._DefaultProjectNumber = value;
				}
			}
		}
		
		private string _DefaultProjectDescription;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultProjectDescription", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string DefaultProjectDescription
		{
			get
			{
				return this._DefaultProjectDescription;
			}
			set
			{
				if ((this._DefaultProjectDescription != value))
				{
					this._DefaultProjectDescription = value;
				}
			}
		}
		
		private string _DefaultCostCategory;
		
		/// <summary>
		/// Char(15) NOT NULL, matching PACOSTCATID in eDM_sp_GetCostCategoriesbyProjectResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCostCategory", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string DefaultCostCategory
		{
			get
			{
				return this._DefaultCostCategory;
			}
			set
			{
				if ((this._DefaultCostCategory != value))
				{
					this._DefaultCostCategory = value;
				}
			}
		}
		
		private System.Nullable<int> _DecimalPlacesCurrency;
		
		/// <summary>
		/// Int without NOT NULL maps to int?; a NULL stays null rather than 0, so call
		/// GetValueOrDefault or check HasValue before using it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlacesCurrency", DbType="Int")]
		public System.Nullable<int> DecimalPlacesCurrency
		{
			get
			{
				return this._DecimalPlacesCurrency;
			}
			set
			{
				if ((this._DecimalPlacesCurrency != value))
				{
					this._DecimalPlacesCurrency = value;
				}
			}
		}
		
		private System.Nullable<int> _DecimalPlacesQuantity;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlacesQuantity", DbType="Int")]
		public System.Nullable<int> DecimalPlacesQuantity
		{
			get
			{
				return this._DecimalPlacesQuantity;
			}
			set
			{
				if ((this._DecimalPlacesQuantity != value))
				{
					this._DecimalPlacesQuantity = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(15), the same type as CURNCYID in eDM_sp_GetCurrenciesResult, so a trimmed
		/// value can be compared with those ids.
		/// </summary>
		private string _CURRENCYID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURRENCYID", DbType="Char(15)")]
		public string CURRENCYID
		{
			get
			{
				return this._CURRENCYID;
			}
			set
			{
				if ((this._CURRENCYID != value))
				{
					this._CURRENCYID = value;
				}
			}
		}
	}
}
