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
		
	}
}
