/*
 * Holds the message row from receiving a POP transaction. ErrorDesc is VarChar(255) without NOT
 * NULL, so callers must handle a null as well as a text.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_ReceivePOPTransactionResult
	{
		
		public eDM_sp_ReceivePOPTransactionResult()
		{
		}
		
		private string _ErrorDesc;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorDesc", DbType="VarChar(255)")]
		public string ErrorDesc
		{
			get
			{
				return this._ErrorDesc;
			}
			set
			{
				if ((this._ErrorDesc != value))
				{
					this._ErrorDesc = value;
				}
			}
		}
		
	}
}
