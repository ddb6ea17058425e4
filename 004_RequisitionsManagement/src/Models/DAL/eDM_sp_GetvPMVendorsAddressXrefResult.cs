#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_GetvPMVendorsAddressXrefResult
	{
		
		/// <summary>
		/// LINQ to SQL fills these fields directly through the Storage names in the attributes
		/// below. Renaming a field without changing its Storage string breaks the mapping when the
		/// query runs, not when the code compiles.
		/// </summary>
		private string _NameID2;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		private string _Address1;
		
		private string _City;
		
		private string _STATE;
		
		private string _ZIP;
		
		public eDM_sp_GetvPMVendorsAddressXrefResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameID2", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string NameID2
		{
			get
			{
				return this._NameID2;
			}
			set
			{
				if ((this._NameID2 != value))
				{
					this._NameID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The five columns from VENDNAME onward lack NOT NULL, so each can be null. For example, a
		/// vendor with no address line gives a null Address1, not an empty string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="VarChar(65)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="VarChar(61)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_City", DbType="VarChar(35)")]
		public string City
		{
			get
			{
				return this._City;
			}
			set
			{
				if ((this._City != value))
				{
					this._City = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="VarChar(29)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZIP", DbType="VarChar(11)")]
		public string ZIP
		{
			get
			{
				return this._ZIP;
			}
			set
			{
				if ((this._ZIP != value))
				{
					this._ZIP = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
