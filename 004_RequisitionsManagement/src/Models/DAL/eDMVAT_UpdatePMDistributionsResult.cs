/*
 * Gives a stored procedure call a result type with no mapped columns, so any row read into it
 * keeps no column values.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDMVAT_UpdatePMDistributionsResult
	{
		
		public eDMVAT_UpdatePMDistributionsResult()
		{
		}
	}
}
#pragma warning restore 1591
