/*
 * Gives a stored procedure call a result type with no mapped columns, so rows read into it keep no
 * values.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDMVAT_GetGLDistVATResult
	{
		
		public eDMVAT_GetGLDistVATResult()
		{
		}
		
	}
}
