/*
 * Maps one row of cost category data for a project: an id, a name and an int column named
 * IsInventory. LINQ to SQL writes each Storage field directly as rows are read.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCostCategoriesbyProjectResult
	{
		
		private string _PACOSTCATID;
		
		private int _IsInventory;
		
		public eDM_sp_GetCostCategoriesbyProjectResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PACOSTCATID
		{
			get
			{
				return this._PACOSTCATID;
			}
			set
			{
				if ((this._PACOSTCATID != value))
				{
					this._PACOSTCATID = value;
				}
			}
		}
		
		/// <summary>
		/// IsInventory is an int rather than a bool, so callers test it against a number; this type
		/// does not limit its range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInventory", DbType="Int NOT NULL")]
		public int IsInventory
		{
			get
			{
				return this._IsInventory;
			}
			set
			{
				if ((this._IsInventory != value))
				{
					this._IsInventory = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable Char(31), so the value is padded to 31 characters.
		/// </summary>
		private string _PACOSTCATNME;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATNME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PACOSTCATNME
		{
			get
			{
				return this._PACOSTCATNME;
			}
			set
			{
				if ((this._PACOSTCATNME != value))
				{
					this._PACOSTCATNME = value;
				}
			}
		}
		
	}
}
