/*
 * Maps each location row of a stored-procedure result to six column properties and derives a
 * Company object from four of them. LINQ to SQL fills the private fields named by Storage. COMPANY
 * then builds its object from those fields, unless a Company has been assigned to it, in which
 * case it returns that object instead.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_GetLocationsResult
	{
		
		private string _LOCNCODE;
		
		private string _LOCNDSCR;
		
		private short _CMPANYID;
		
		private string _CMPNYNAM;
		
		private string _INTERID;
		
		private string _CURNCYID;
		
		public eDM_sp_GetLocationsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNDSCR", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPANYID", DbType="SmallInt NOT NULL")]
		public short CMPANYID
		{
			get
			{
				return this._CMPANYID;
			}
			set
			{
				if ((this._CMPANYID != value))
				{
					this._CMPANYID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="VarChar(65) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// This is the only nullable column in the row, so _CURNCYID may be null after a read;
		/// COMPANY guards against that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="VarChar(15)")]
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
		/// Stays null until something assigns COMPANY, and while it is null every read of COMPANY
		/// builds a fresh object.
		/// </summary>
		private Company _COMPANY;
		
		/// <summary>The company of the location, with its currency (made from the row's columns).</summary>
		public Company COMPANY
		{
			get
			{
				// Each read builds a new Company, so edits to a returned object are lost unless it
				// is assigned back. Example: a currency column of "USD   " gives CurrencyID "USD",
				// and a null column gives an empty string.
				return this._COMPANY ?? new Company { CMPANYID = this._CMPANYID, CMPNYNAM = this._CMPNYNAM, INTERID = this._INTERID, CurrencyID = (this._CURNCYID ?? string.Empty).Trim() };
			}
			// Assigning null brings back the derived object. Any other value hides later changes
			// to the four source fields.
			set
			{
				this._COMPANY = value;
			}
		}
	}
}
#pragma warning restore 1591
