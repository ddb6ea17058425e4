/*
 * Holds the outcome row of submitting a requisition: ErrorID as a nullable int and ErrorMessage as
 * up to 500 characters. Neither column is NOT NULL, so a row can carry null in either. Callers
 * must test ErrorID.HasValue before reading its Value.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_SubmitRequisitionResult
	{
		
		private System.Nullable<int> _ErrorID;
		
		private string _ErrorMessage;
		
		public eDM_sp_SubmitRequisitionResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorID", DbType="Int")]
		public System.Nullable<int> ErrorID
		{
			get
			{
				return this._ErrorID;
			}
			set
			{
				if ((this._ErrorID != value))
				{
					this._ErrorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorMessage", DbType="VarChar(500)")]
		public string ErrorMessage
		{
			get
			{
				return this._ErrorMessage;
			}
			set
			{
				if ((this._ErrorMessage != value))
				{
					this._ErrorMessage = value;
				}
			}
		}
		
	}
}
