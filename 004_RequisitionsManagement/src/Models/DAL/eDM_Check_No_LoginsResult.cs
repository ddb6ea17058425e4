/*
 * Holds the TooManyLogins int a stored procedure returns; the NOT NULL column maps to a plain int
 * that reads 0 until a row is read into it. With no key and no events, LINQ to SQL only reads it
 * and never tracks it.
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
	
	/// <summary>
	/// TooManyLogins is 1 when the user has no sign-in attempts left.
	/// </summary>
	public partial class eDM_Check_No_LoginsResult
	{
		
		private int _TooManyLogins;
		
		public eDM_Check_No_LoginsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TooManyLogins", DbType="Int NOT NULL")]
		public int TooManyLogins
		{
			get
			{
				return this._TooManyLogins;
			}
			set
			{
				if ((this._TooManyLogins != value))
				{
					this._TooManyLogins = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
