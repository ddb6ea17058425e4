/*
 * Maps one result row with two columns, INTERID and CMPNYNAM, onto properties. LINQ to SQL writes
 * the backing fields named in Storage directly while it reads the row.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCompaniesWithBudgetsResult
	{
		
		private string _INTERID;
		
		private string _CMPNYNAM;
		
		public eDM_sp_GetCompaniesWithBudgetsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5)")]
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
		/// Char(65) is fixed width, so SQL Server pads shorter values with trailing spaces; trim
		/// before display or comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="Char(65)")]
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
		
	}
}
