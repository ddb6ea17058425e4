/*
 * Holds one row of the ready-for-GP query: a requisition id of type NVarChar(21) NOT NULL. LINQ to
 * SQL writes the id straight into the private field, so the setter runs only when application code
 * assigns it.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetRequisitionsReadyForGPResult
	{
		
		public eDM_sp_GetRequisitionsReadyForGPResult()
		{
		}
		
		private string _eDM_Requisition_ID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				if ((this._eDM_Requisition_ID != value))
				{
					this._eDM_Requisition_ID = value;
				}
			}
		}
		
	}
}
