/*
 * Holds the single decimal column of a LINQ to SQL stored-procedure result row.
 */
using System;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL{
	public class eDM_sp_GetItemCostDynamicsResult
	{
		
		private decimal _ItemCost;
		
		public eDM_sp_GetItemCostDynamicsResult()
		{
		}
		
		/// <summary>
		/// Decimal(19,5) keeps five fractional digits, so a cost of 12.5 arrives as 12.50000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCost", DbType="Decimal(19,5) NOT NULL")]
		public decimal ItemCost
		{
			get
			{
				return this._ItemCost;
			}
			set
			{
				if ((this._ItemCost != value))
				{
					this._ItemCost = value;
				}
			}
		}
	}
}
