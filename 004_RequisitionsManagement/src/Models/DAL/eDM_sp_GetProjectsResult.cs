/*
 * Holds one row of a project listing result for LINQ to SQL. It pairs the customer columns
 * CUSTNMBR, CUSTNAME, NAMECUST, CITYCUST and STATECUST with the project columns PACONTNUMBER,
 * PAPROJNUMBER, PAprojname, PROJ_NUMBER, PROJ_NAME and PROJNAME_PROJNUMBER. LINQ to SQL writes
 * each column straight into the private field named by its Storage, so the setters, which assign
 * only changed values, run only when other code sets a property. Every column is declared NOT
 * NULL.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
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
		
		/// <summary>
		/// CUSTNAME and NAMECUST are separate Char(65) columns of equal width, loaded
		/// independently; nothing here compares them.
		/// </summary>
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
		/// Char(11): an 8-character value returns with 3 trailing spaces.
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
		
		/// <summary>
		/// PAPROJNUMBER and PROJ_NUMBER are both Char(15), and PAprojname and PROJ_NAME are both
		/// Char(31), but each pair is read from two distinct columns.
		/// </summary>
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
		
		/// <summary>
		/// This field and the ones after it are declared beside their properties rather than at the
		/// top. Position has no effect on mapping, which goes by column name.
		/// </summary>
		private string _NAMECUST;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAMECUST", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string NAMECUST
		{
			get
			{
				return this._NAMECUST;
			}
			set
			{
				if ((this._NAMECUST != value))
				{
					this._NAMECUST = value;
				}
			}
		}
		
		private string _CITYCUST;
		
		/// <summary>
		/// Char(35) like the other city columns, padded with trailing spaces to 35 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CITYCUST", DbType="Char(35) NOT NULL", CanBeNull=false)]
		public string CITYCUST
		{
			get
			{
				return this._CITYCUST;
			}
			set
			{
				if ((this._CITYCUST != value))
				{
					this._CITYCUST = value;
				}
			}
		}
		
		private string _STATECUST;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATECUST", DbType="Char(29) NOT NULL", CanBeNull=false)]
		public string STATECUST
		{
			get
			{
				return this._STATECUST;
			}
			set
			{
				if ((this._STATECUST != value))
				{
					this._STATECUST = value;
				}
			}
		}
		
		private string _PROJ_NUMBER;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROJ_NUMBER", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PROJ_NUMBER
		{
			get
			{
				return this._PROJ_NUMBER;
			}
			set
			{
				if ((this._PROJ_NUMBER != value))
				{
					this._PROJ_NUMBER = value;
				}
			}
		}
		
		private string _PROJ_NAME;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROJ_NAME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PROJ_NAME
		{
			get
			{
				return this._PROJ_NAME;
			}
			set
			{
				if ((this._PROJ_NAME != value))
				{
					this._PROJ_NAME = value;
				}
			}
		}
		
		private string _PROJNAME_PROJNUMBER;
		
		/// <summary>
		/// VarChar(49), so unlike the Char columns in this class it comes back without trailing
		/// padding and holds at most 49 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROJNAME_PROJNUMBER", DbType="VarChar(49) NOT NULL", CanBeNull=false)]
		public string PROJNAME_PROJNUMBER
		{
			get
			{
				return this._PROJNAME_PROJNUMBER;
			}
			set
			{
				if ((this._PROJNAME_PROJNUMBER != value))
				{
					this._PROJNAME_PROJNUMBER = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
