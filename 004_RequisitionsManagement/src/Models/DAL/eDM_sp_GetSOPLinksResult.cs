/*
 * Holds one row linking an eDM_Sales_ID to a SOPNUMBE, with CUSTNAME, DATE and SUBTOTAL.
 * eDM_Sales_ID, CUSTNAME and SUBTOTAL are mapped non-null, while SOPNUMBE and DATE may be null.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetSOPLinksResult
	{
		private string _eDM_Sales_ID;
		
		private string _SOPNUMBE;

		private string _CUSTNAME;

		private string _DATE;

		private decimal _SUBTOTAL;
		
		public eDM_sp_GetSOPLinksResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
		public string eDM_Sales_ID
		{
			get
			{
				return this._eDM_Sales_ID;
			}
			set
			{
				if ((this._eDM_Sales_ID != value))
				{
					this._eDM_Sales_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPNUMBE", DbType="VarChar(17)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string CUSTNAME
		{
			get
			{
				return this._CUSTNAME;
			}
			set
			{
				if ((this._CUSTNAME != value))
				{
					this._CUSTNAME = value;
				}
			}
		}
		
		/// <summary>
		/// DATE arrives as Char(10) text, not a DateTime, so any parsing is left to the caller.
		/// Sorting on this string follows date order only if its format puts the year first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE", DbType="Char(10)")]
		public string DATE
		{
			get
			{
				return this._DATE;
			}
			set
			{
				if ((this._DATE != value))
				{
					this._DATE = value;
				}
			}
		}
		
		/// <summary>
		/// SUBTOTAL is Decimal(19,5) and non-null, so a new instance reads 0 until it is filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(19,5) NOT NULL")]
		public decimal SUBTOTAL
		{
			get
			{
				return this._SUBTOTAL;
			}
			set
			{
				if ((this._SUBTOTAL != value))
				{
					this._SUBTOTAL = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
