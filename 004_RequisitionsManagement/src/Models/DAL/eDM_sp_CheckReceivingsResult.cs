/*
 * Carries one row holding a POPRCTNM string of up to 17 characters and the RCPTLNNM and POLNENUM
 * integers. All three columns are declared NOT NULL, so the integers are plain int rather than
 * Nullable, and CanBeNull=false marks the string as never null.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_CheckReceivingsResult
	{
		
		public eDM_sp_CheckReceivingsResult()
		{
		}
		
		private string _POPRCTNM;
		
		private int _RCPTLNNM;
		
		private int _POLNENUM;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POPRCTNM", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
		public string POPRCTNM
		{
			get
			{
				return this._POPRCTNM;
			}
			set
			{
				if ((this._POPRCTNM != value))
				{
					this._POPRCTNM = value;
				}
			}
		}
		
		/// <summary>
		/// On an instance built in code rather than read from the database, both int columns start
		/// at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RCPTLNNM", DbType="Int NOT NULL")]
		public int RCPTLNNM
		{
			get
			{
				return this._RCPTLNNM;
			}
			set
			{
				if ((this._RCPTLNNM != value))
				{
					this._RCPTLNNM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POLNENUM", DbType="Int NOT NULL")]
		public int POLNENUM
		{
			get
			{
				return this._POLNENUM;
			}
			set
			{
				if ((this._POLNENUM != value))
				{
					this._POLNENUM = value;
				}
			}
		}
		
	}
}
