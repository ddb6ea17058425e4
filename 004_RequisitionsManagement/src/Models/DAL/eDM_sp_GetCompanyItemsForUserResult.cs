/*
 * Maps one row of item data returned for a user: item number, two descriptions, UOFM, a record id
 * and a location. LINQ to SQL builds each row through the parameterless constructor and writes the
 * Storage fields directly, so the setters' compare-then-assign logic runs only when application
 * code assigns a property.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetCompanyItemsForUserResult
	{
		
		public eDM_sp_GetCompanyItemsForUserResult()
		{
		}
		
		private string _ITEMNMBR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string ITEMNMBR
		{
			get
			{
				return this._ITEMNMBR;
			}
			// Assigns only when the value differs; nothing here raises a change notification, so
			// the check just skips a redundant write.
			set
			{
				if ((this._ITEMNMBR != value))
				{
					this._ITEMNMBR = value;
				}
			}
		}
		
		private string _ITEMDESC;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="Char(101) NOT NULL", CanBeNull=false)]
		public string ITEMDESC
		{
			get
			{
				return this._ITEMDESC;
			}
			set
			{
				if ((this._ITEMDESC != value))
				{
					this._ITEMDESC = value;
				}
			}
		}
		
		
		private string _UOFM;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string UOFM
		{
			get
			{
				return this._UOFM;
			}
			set
			{
				if ((this._UOFM != value))
				{
					this._UOFM = value;
				}
			}
		}
		
		private string _ITNMDSCR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITNMDSCR", DbType="Char(101) NOT NULL", CanBeNull=false)]
		public string ITNMDSCR
		{
			get
			{
				return this._ITNMDSCR;
			}
			set
			{
				if ((this._ITNMDSCR != value))
				{
					this._ITNMDSCR = value;
				}
			}
		}
		
		private int _rec_id;
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so this is never null and holds 0 on an object built
		/// in code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rec_id", DbType="Int NOT NULL")]
		public int rec_id
		{
			get
			{
				return this._rec_id;
			}
			set
			{
				if ((this._rec_id != value))
				{
					this._rec_id = value;
				}
			}
		}
		
		private string _Location;
		
		/// <summary>
		/// Location is the only column in this row not declared NOT NULL, so it alone may be null
		/// after loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="Char(11)")]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if ((this._Location != value))
				{
					this._Location = value;
				}
			}
		}
	}
}
