/*
 * Holds the success int returned by a stored procedure; the column is NOT NULL, so it maps to a
 * plain int rather than a nullable one and reads 0 by default.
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
	
	public partial class eDM_Delete_Stored_EmailsResult
	{
		
		private int _success;
		
		public eDM_Delete_Stored_EmailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_success", DbType="Int NOT NULL")]
		public int success
		{
			get
			{
				return this._success;
			}
			set
			{
				if ((this._success != value))
				{
					this._success = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
