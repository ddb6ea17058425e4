/*
 * Holds one list entry per result row: a SmallInt INDEX1 and a Char(21) USTABVAL, both non-null.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetSalesUserDefListResult
	{
		
		private short _INDEX1;
		
		private string _USTABVAL;
		
		public eDM_sp_GetSalesUserDefListResult()
		{
		}
		
		/// <summary>
		/// INDEX1 is a short to match SmallInt, so its range is -32768 to 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INDEX1", DbType="SmallInt NOT NULL")]
		public short INDEX1
		{
			get
			{
				return this._INDEX1;
			}
			set
			{
				if ((this._INDEX1 != value))
				{
					this._INDEX1 = value;
				}
			}
		}
		
		/// <summary>
		/// USTABVAL is fixed-width, so values shorter than 21 characters come back padded with
		/// spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USTABVAL", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string USTABVAL
		{
			get
			{
				return this._USTABVAL;
			}
			set
			{
				if ((this._USTABVAL != value))
				{
					this._USTABVAL = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
