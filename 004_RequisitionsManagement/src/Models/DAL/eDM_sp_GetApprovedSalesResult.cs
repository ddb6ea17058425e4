/*
 * Holds one eDM_Sales_ID per result row, so a result with several rows yields one instance each.
 * The value is NVarChar(21) and mapped as non-null.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	public class eDM_sp_GetApprovedSalesResult
	{
		
		private string _eDM_Sales_ID;
		
		public eDM_sp_GetApprovedSalesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
		public string eDM_Sales_ID
		{
			get
			{
				return this._eDM_Sales_ID;
			}
			set
			{
				if ((this._eDM_Sales_ID != value))
				{
					this._eDM_Sales_ID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
