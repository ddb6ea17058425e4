/*
 * Wraps one decimal column, XCHGRATE, mapped as Decimal(19,7) NOT NULL. The value carries up to
 * seven decimal places, and a new instance starts at zero until it is filled.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetCurrentExchangeRateSalesResult
	{
		
		private decimal _XCHGRATE;
		
		public eDM_sp_GetCurrentExchangeRateSalesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,7) NOT NULL")]
		public decimal XCHGRATE
		{
			get
			{
				return this._XCHGRATE;
			}
			set
			{
				if ((this._XCHGRATE != value))
				{
					this._XCHGRATE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
