/*
 * Holds the one value that the receivings setup query returns, AllowCostOverride, as a nullable
 * int. A NULL column gives null, so callers must decide how null counts before testing the value.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetReceivingsSetupResult
	{
		
		public eDM_sp_GetReceivingsSetupResult()
		{
		}
		
		private System.Nullable<int> _AllowCostOverride;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowCostOverride", DbType="Int")]
		public System.Nullable<int> AllowCostOverride
		{
			get
			{
				return this._AllowCostOverride;
			}
			set
			{
				if ((this._AllowCostOverride != value))
				{
					this._AllowCostOverride = value;
				}
			}
		}
		
	}
}
