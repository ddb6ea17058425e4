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
		
		private System.Nullable<int> _DecimalPlacesCurrency;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlacesCurrency", DbType="Int")]
		public System.Nullable<int> DecimalPlacesCurrency
		{
			get
			{
				return this._DecimalPlacesCurrency;
			}
			set
			{
				if ((this._DecimalPlacesCurrency != value))
				{
					this._DecimalPlacesCurrency = value;
				}
			}
		}
		
		private System.Nullable<int> _DecimalPlacesQuantity;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlacesQuantity", DbType="Int")]
		public System.Nullable<int> DecimalPlacesQuantity
		{
			get
			{
				return this._DecimalPlacesQuantity;
			}
			set
			{
				if ((this._DecimalPlacesQuantity != value))
				{
					this._DecimalPlacesQuantity = value;
				}
			}
		}
		
	}
}
