/*
 * Holds one row of a stored procedure's result: a single nullable NextRequisitionID string of up
 * to 21 characters. LINQ to SQL fills the private field named in Storage directly, and the setter
 * writes only when the value differs.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_AmendRequisitionCopyResult
	{
		
		private string _NextRequisitionID;
		
		public eDM_sp_AmendRequisitionCopyResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextRequisitionID", DbType="VarChar(21)")]
		public string NextRequisitionID
		{
			get
			{
				return this._NextRequisitionID;
			}
			set
			{
				if ((this._NextRequisitionID != value))
				{
					this._NextRequisitionID = value;
				}
			}
		}
		
	}
}
