/*
 * Carries one NextSalesID value from a result row. The column is VarChar(21) and is not marked NOT
 * NULL, so the property may hold null.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	public class eDM_sp_CopySalesResult
	{
		
		private string _NextSalesID;
		
		public eDM_sp_CopySalesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextSalesID", DbType="VarChar(21)")]
		public string NextSalesID
		{
			get
			{
				return this._NextSalesID;
			}
			set
			{
				if ((this._NextSalesID != value))
				{
					this._NextSalesID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
