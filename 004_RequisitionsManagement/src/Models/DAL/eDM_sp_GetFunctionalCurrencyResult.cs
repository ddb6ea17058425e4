/*
 * Holds the single FunctionalCurrency column of a result row for LINQ to SQL. The value is
 * Char(15) and may be null, and a shorter code arrives padded with trailing spaces to 15
 * characters.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetFunctionalCurrencyResult
	{
		
		private string _FunctionalCurrency;
		
		public eDM_sp_GetFunctionalCurrencyResult()
		{
		}
		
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
	}
}
#pragma warning restore 1591
