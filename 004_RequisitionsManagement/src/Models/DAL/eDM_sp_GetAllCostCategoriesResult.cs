/*
 * Holds one row of a LINQ to SQL stored-procedure result. The mapper fills the private fields
 * named in each Storage setting, and the properties expose the two string columns without change
 * notification.
 */
using System;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL{
	public class eDM_sp_GetAllCostCategoriesResult
	{
		
		private string _PACOSTCATID;
		
		private string _PACOSTCATNME;
		
		public eDM_sp_GetAllCostCategoriesResult()
		{
		}
		
		/// <summary>
		/// Char(15) is fixed-width, so SQL Server pads shorter values with trailing spaces; trim
		/// before comparing with user input.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PACOSTCATID
		{
			get
			{
				return this._PACOSTCATID;
			}
			set
			{
				if ((this._PACOSTCATID != value))
				{
					this._PACOSTCATID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATNME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PACOSTCATNME
		{
			get
			{
				return this._PACOSTCATNME;
			}
			set
			{
				if ((this._PACOSTCATNME != value))
				{
					this._PACOSTCATNME = value;
				}
			}
		}
	}
}
