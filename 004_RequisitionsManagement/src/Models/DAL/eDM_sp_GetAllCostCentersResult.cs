/*
 * Row type of eDM_eConnect.eDM_sp_GetAllCostCenters, with the PACOSTCTRID and PACOSTCTRNME
 * columns, both NOT NULL and fixed-width Char.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetAllCostCentersResult
	{
		
		public eDM_sp_GetAllCostCentersResult()
		{
		}
		
		private string _PACOSTCTRID;
		
		/// <summary>
		/// Char(15) values come back padded with trailing spaces to their full width, so trim them
		/// before comparing with typed input or VarChar values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCTRID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PACOSTCTRID
		{
			get
			{
				return this._PACOSTCTRID;
			}
			set
			{
				if ((this._PACOSTCTRID != value))
				{
					this._PACOSTCTRID = value;
				}
			}
		}
		
		private string _PACOSTCTRNME;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCTRNME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PACOSTCTRNME
		{
			get
			{
				return this._PACOSTCTRNME;
			}
			set
			{
				if ((this._PACOSTCTRNME != value))
				{
					this._PACOSTCTRNME = value;
				}
			}
		}
	}
}
