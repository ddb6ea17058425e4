#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_GetUserCurrencyResult
	{
		
		private string _SYS_CURRENCY;
		
		public eDM_sp_GetUserCurrencyResult()
		{
		}
		
		/// <summary>
		/// VarChar(15) NOT NULL. LINQ to SQL writes _SYS_CURRENCY directly, so the setter's
		/// equality check never runs while rows are read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYS_CURRENCY", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string SYS_CURRENCY
		{
			get
			{
				return this._SYS_CURRENCY;
			}
			set
			{
				if ((this._SYS_CURRENCY != value))
				{
					this._SYS_CURRENCY = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
