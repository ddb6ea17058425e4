/*
 * Holds the DISTTYPE value a stored procedure returns for each row; SmallInt is read into a C#
 * short, so values range from -32768 to 32767.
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
	
	public partial class eDM_Approval_Accounts_CallerResult
	{
		
		private short _DISTTYPE;
		
		public eDM_Approval_Accounts_CallerResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DISTTYPE", DbType="SmallInt NOT NULL")]
		public short DISTTYPE
		{
			get
			{
				return this._DISTTYPE;
			}
			set
			{
				if ((this._DISTTYPE != value))
				{
					this._DISTTYPE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
