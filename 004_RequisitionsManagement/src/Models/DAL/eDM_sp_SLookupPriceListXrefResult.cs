#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_SLookupPriceListXrefResult
	{
		
		/// <summary>
		/// LINQ to SQL writes these three fields directly through their Storage names.
		/// CanBeNull=false on each column marks it as not nullable, matching its DbType, but an
		/// empty string is still a possible value.
		/// </summary>
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private string _PRCLEVEL;
		
		public eDM_sp_SLookupPriceListXrefResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="VarChar(101) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRCLEVEL", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
	}
}
#pragma warning restore 1591
