/*
 * Holds the count a stored procedure returns as Nullable<int>; the column allows NULL, and
 * GetValueOrDefault turns a NULL count into 0.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_Get_CountResult
	{
		
		private System.Nullable<int> _count;
		
		public eDM_Get_CountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_count", DbType="Int")]
		public System.Nullable<int> count
		{
			get
			{
				return this._count;
			}
			set
			{
				if ((this._count != value))
				{
					this._count = value;
				}
			}
		}
		
	}
}
