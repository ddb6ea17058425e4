namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	/// <summary>
	/// Result row for a stored procedure listing projects together with their customer and
	/// contract. Every column is a padded, NOT NULL Char. PAprojname keeps its mixed-case name
	/// exactly as the column is named.
	/// </summary>
	public class eDM_sp_GetProjectsResult
	{
		
		private string _CUSTNMBR;
		
		private string _CUSTNAME;
		
		private string _PACONTNUMBER;
		
		private string _PAPROJNUMBER;
		
		private string _PAprojname;
		
		public eDM_sp_GetProjectsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string CUSTNMBR
		{
			get
			{
				return this._CUSTNMBR;
			}
			set
			{
				if ((this._CUSTNMBR != value))
				{
					this._CUSTNMBR = value;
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
		/// PACONTNUMBER is Char(11) and PAPROJNUMBER is Char(15). Comparing values from these two
		/// columns needs trimming, because each is padded to its own width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACONTNUMBER", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string PACONTNUMBER
		{
			get
			{
				return this._PACONTNUMBER;
			}
			set
			{
				if ((this._PACONTNUMBER != value))
				{
					this._PACONTNUMBER = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAPROJNUMBER", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PAPROJNUMBER
		{
			get
			{
				return this._PAPROJNUMBER;
			}
			set
			{
				if ((this._PAPROJNUMBER != value))
				{
					this._PAPROJNUMBER = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAprojname", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PAprojname
		{
			get
			{
				return this._PAprojname;
			}
			set
			{
				if ((this._PAprojname != value))
				{
					this._PAprojname = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
