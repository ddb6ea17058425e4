namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetItemUserDefaultsResult
	{
		
		public eDM_sp_GetItemUserDefaultsResult()
		{
		}
		
		
		private string _FunctionalCurrency;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FunctionalCurrency", DbType="Char(15)")]
		public string FunctionalCurrency
		{
			get
			{
				return this._FunctionalCurrency;
			}
			set
			{
				if ((this._FunctionalCurrency != value))
				{
					this._FunctionalCurrency = value;
				}
			}
		}
		
		private string _CURRENCYID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURRENCYID", DbType="Char(15)")]
		public string CURRENCYID
		{
			get
			{
				return this._CURRENCYID;
			}
			set
			{
				if ((this._CURRENCYID != value))
				{
					this._CURRENCYID = value;
				}
			}
		}
	}
}
