/*
 * Holds one user row: USERID and USERNAME, both fixed-length Char NOT NULL columns that LINQ to
 * SQL writes straight into their private fields.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetUsersResult
	{
		
		public eDM_sp_GetUsersResult()
		{
		}
		
		private string _USERID;
		
		/// <summary>
		/// Char(15) is fixed length, so SQL Server pads shorter ids with trailing spaces. For
		/// example, a two-letter id arrives followed by 13 spaces, so trim it before comparing it
		/// with ids from VarChar columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				if ((this._USERID != value))
				{
					this._USERID = value;
				}
			}
		}
		
		private string _USERNAME;
		
		/// <summary>
		/// USERNAME is Char(31) and is padded in the same way, up to 31 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERNAME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string USERNAME
		{
			get
			{
				return this._USERNAME;
			}
			set
			{
				if ((this._USERNAME != value))
				{
					this._USERNAME = value;
				}
			}
		}
	}
}
