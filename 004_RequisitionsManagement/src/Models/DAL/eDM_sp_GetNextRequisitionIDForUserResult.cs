/*
 * Receives one NextID value from a result row for LINQ to SQL. The Char(21) column is nullable, so
 * the value may be null, and a shorter id comes back padded with spaces to 21 characters.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetNextRequisitionIDForUserResult
	{
		
		private string _NextID;
		
		public eDM_sp_GetNextRequisitionIDForUserResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextID", DbType="Char(21)")]
		public string NextID
		{
			get
			{
				return this._NextID;
			}
			set
			{
				if ((this._NextID != value))
				{
					this._NextID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
