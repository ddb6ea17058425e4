/*
 * Returns one NextID value in a Char(21) column that the mapping allows to be null. A non-null
 * value can arrive padded with trailing spaces to 21 characters.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetNextSalesIDForUserResult
	{
		
		private string _NextID;
		
		public eDM_sp_GetNextSalesIDForUserResult()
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
