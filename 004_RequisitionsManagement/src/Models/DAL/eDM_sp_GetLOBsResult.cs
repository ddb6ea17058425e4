/*
 * Maps each row of a stored-procedure result to one string property; LINQ to SQL writes the column
 * straight into the private field that Storage names.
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
	
	public partial class eDM_sp_GetLOBsResult
	{
		
		private string _LOBSID;
		
		public eDM_sp_GetLOBsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOBSID", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string LOBSID
		{
			get
			{
				return this._LOBSID;
			}
			set
			{
				// The field is assigned only when the value differs, and no change notification is
				// raised either way.
				if ((this._LOBSID != value))
				{
					this._LOBSID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
