/*
 * Maps one currency row of nine columns. Nullable columns map to string or int?, while the NOT
 * NULL ints and the Float map to value types that read 0 on an object built in code. LINQ to SQL
 * fills the Storage fields as it reads each row, without going through the setters.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCurrenciesResult
	{
		
		public eDM_sp_GetCurrenciesResult()
		{
		}
		
		
		private string _CURNCYID;
		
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
		
		private string _CRNCYSYM;
		
		/// <summary>
		/// Char(3) and nullable; a one- or two-character value is padded to three characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNCYSYM", DbType="Char(3)")]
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
		
		private string _CRNCYDSC;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNCYDSC", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string CRNCYDSC
		{
			get
			{
				return this._CRNCYDSC;
			}
			set
			{
				if ((this._CRNCYDSC != value))
				{
					this._CRNCYDSC = value;
				}
			}
		}
		
		
		/// <summary>
		/// Int without NOT NULL maps to int?, so a NULL here stays null rather than 0; check
		/// HasValue before using it.
		/// </summary>
		private System.Nullable<int> _DECPLCUR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLCUR", DbType="Int")]
		public System.Nullable<int> DECPLCUR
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
		
		private int _TRXNCURNCY;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRXNCURNCY", DbType="Int NOT NULL")]
		public int TRXNCURNCY
		{
			get
			{
				return this._TRXNCURNCY;
			}
			set
			{
				if ((this._TRXNCURNCY != value))
				{
					this._TRXNCURNCY = value;
				}
			}
		}
		
		private double _XCHGRATE;
		
		/// <summary>
		/// Float maps to double, so rates are binary floating point and 0.1 is not held exactly.
		/// The setter's != is an exact comparison, and a NaN never equals itself, so a NaN is
		/// always assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Float NOT NULL")]
		public double XCHGRATE
		{
			get
			{
				return this._XCHGRATE;
			}
			set
			{
				if ((this._XCHGRATE != value))
				{
					this._XCHGRATE = value;
				}
			}
		}
		
		private int _DEFAULT_CURRENCY;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEFAULT_CURRENCY", DbType="Int NOT NULL")]
		public int DEFAULT_CURRENCY
		{
			get
			{
				return this._DEFAULT_CURRENCY;
			}
			set
			{
				if ((this._DEFAULT_CURRENCY != value))
				{
					this._DEFAULT_CURRENCY = value;
				}
			}
		}
		
		private string _ISOCURRC;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISOCURRC", DbType="Char(3)")]
		public string ISOCURRC
		{
			get
			{
				return this._ISOCURRC;
			}
			set
			{
				if ((this._ISOCURRC != value))
				{
					this._ISOCURRC = value;
				}
			}
		}
		
		/// <summary>
		/// DEFAULT_CURR is nullable, while DEFAULT_CURRENCY above is a NOT NULL int; they are
		/// separate columns and nothing here derives one from the other.
		/// </summary>
		private System.Nullable<int> _DEFAULT_CURR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEFAULT_CURR", DbType="Int")]
		public System.Nullable<int> DEFAULT_CURR
		{
			get
			{
				return this._DEFAULT_CURR;
			}
			set
			{
				if ((this._DEFAULT_CURR != value))
				{
					this._DEFAULT_CURR = value;
				}
			}
		}
	}
}
