/*
 * Holds one row of a LINQ to SQL stored-procedure result with five currency columns. The mapper
 * writes straight into the fields named by each Storage setting, and every setter skips the
 * assignment when the value is unchanged, raising no events.
 */
using System;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL{
	public class eDM_sp_GetAllCurrenciesResult
	{
		
		private string _CURNCYID;
		
		private string _CRNCYDSC;
		
		private string _CRNCYSYM;
		
		private System.Nullable<int> _DECPLCUR;
		
		private string _ISOCURRC;
		
		public eDM_sp_GetAllCurrenciesResult()
		{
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
		/// Char(3) pads shorter values with trailing spaces, so a one-character symbol comes back
		/// as that character plus two spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNCYSYM", DbType="Char(3) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// This is the only column without CanBeNull=false and the only nullable field, so a NULL
		/// in the database reaches callers as null.
		/// </summary>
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
		
		/// <summary>
		/// Same fixed three-character width as the symbol column above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISOCURRC", DbType="Char(3) NOT NULL", CanBeNull=false)]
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
	}
}
