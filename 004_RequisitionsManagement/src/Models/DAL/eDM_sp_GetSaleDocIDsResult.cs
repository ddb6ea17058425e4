/*
 * Pairs a DOCID with a SOPNUMBE for each result row. Both are fixed-width Char columns mapped
 * non-null.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetSaleDocIDsResult
	{
		
		private string _DOCID;
		
		private string _SOPNUMBE;
		
		public eDM_sp_GetSaleDocIDsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string DOCID
		{
			get
			{
				return this._DOCID;
			}
			set
			{
				if ((this._DOCID != value))
				{
					this._DOCID = value;
				}
			}
		}
		
		/// <summary>
		/// Here SOPNUMBE is Char(21), wider than the VarChar(17) that eDM_sp_GetSOPLinksResult uses
		/// for the same name. Being Char, it may come back padded with spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPNUMBE", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string SOPNUMBE
		{
			get
			{
				return this._SOPNUMBE;
			}
			set
			{
				if ((this._SOPNUMBE != value))
				{
					this._SOPNUMBE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
