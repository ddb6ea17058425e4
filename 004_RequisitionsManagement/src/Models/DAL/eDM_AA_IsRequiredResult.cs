/*
 * Holds the single AARequired int a stored procedure returns; the NOT NULL column maps to a plain
 * int, which reads 0 until a row fills it.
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
	
	public partial class eDM_AA_IsRequiredResult
	{
		
		private int _AARequired;
		
		public eDM_AA_IsRequiredResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AARequired", DbType="Int NOT NULL")]
		public int AARequired
		{
			get
			{
				return this._AARequired;
			}
			set
			{
				if ((this._AARequired != value))
				{
					this._AARequired = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
