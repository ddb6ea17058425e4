/*
 * Holds one USERID for each returned row; the Char(15) column pads ids with trailing spaces to 15
 * characters, so trim before comparing them with entered ids.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_GetUsersWithConsolidatedEmailsResult
	{
		
		private string _USERID;
		
		public eDM_GetUsersWithConsolidatedEmailsResult()
		{
		}
		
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
		
	}
}
