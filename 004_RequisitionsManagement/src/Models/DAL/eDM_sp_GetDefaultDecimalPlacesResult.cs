/*
 * Maps one row of three SmallInt NOT NULL columns onto short properties. LINQ to SQL fills the
 * Storage fields directly, and each value is 0 on an object created in code.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetDefaultDecimalPlacesResult
	{
		
		/// <summary>
		/// SmallInt maps to short, so values range from -32768 to 32767; a wider value cannot be
		/// stored here without narrowing.
		/// </summary>
		private short _DECPLQTY;
		
		private short _DECPLCUR;
		
		public eDM_sp_GetDefaultDecimalPlacesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLQTY", DbType="SmallInt NOT NULL")]
		public short DECPLQTY
		{
			get
			{
				return this._DECPLQTY;
			}
			set
			{
				if ((this._DECPLQTY != value))
				{
					this._DECPLQTY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLCUR", DbType="SmallInt NOT NULL")]
		public short DECPLCUR
		{
			get
			{
				return this._DECPLCUR;
			}
			set
			{
				if ((this._DECPLCUR != value))
				{
					this._DECPLCUR = value;
				}
			}
		}
		
		private short _DECPLFUNC;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLFUNC", DbType="SmallInt NOT NULL")]
		public short DECPLFUNC
		{
			get
			{
				return this._DECPLFUNC;
			}
			set
			{
				if ((this._DECPLFUNC != value))
				{
					this._DECPLFUNC = value;
				}
			}
		}
	}
}
