/*
 * Same shape as eDM_sp_GetNextRequisitionIDForUserResult: a single nullable Char(21) NextID filled
 * by LINQ to SQL through its backing field, with a setter that writes only changed values.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetNextRequisitionIDResult
	{
		
		private string _NextID;
		
		public eDM_sp_GetNextRequisitionIDResult()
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
