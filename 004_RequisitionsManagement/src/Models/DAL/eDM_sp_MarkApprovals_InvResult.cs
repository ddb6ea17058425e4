#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_sp_MarkApprovals_InvResult
	{
		
		/// <summary>
		/// LINQ to SQL uses this parameterless constructor to create one instance per result row.
		/// </summary>
		public eDM_sp_MarkApprovals_InvResult()
		{
		}
	}
}
#pragma warning restore 1591
