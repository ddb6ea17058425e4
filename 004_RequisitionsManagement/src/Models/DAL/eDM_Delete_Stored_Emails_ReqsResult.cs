/*
 * Holds a stored procedure's success value as Nullable<int>, since the column allows NULL. Unlike
 * the NOT NULL success field of the other result, a NULL here must be told apart from 0.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_Delete_Stored_Emails_ReqsResult
	{
		
		private System.Nullable<int> _success;
		
		public eDM_Delete_Stored_Emails_ReqsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_success", DbType="Int")]
		public System.Nullable<int> success
		{
			get
			{
				return this._success;
			}
			set
			{
				if ((this._success != value))
				{
					this._success = value;
				}
			}
		}
		
	}
}
