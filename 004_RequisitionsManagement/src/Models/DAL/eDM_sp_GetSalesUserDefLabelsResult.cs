/*
 * Holds one row of ten text columns: USRDFPR1, USRDRPR2 through USRDRPR9, and USRDRP10. Each is
 * Char(15) and mapped non-null, so every label comes back padded to fifteen characters. Each
 * property is a plain getter plus a setter that stores only a differing value, with no events
 * raised. The ten property names double as the column names the result must supply.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_GetSalesUserDefLabelsResult
	{
		
		/// <summary>
		/// No Name is given in any column attribute, so LINQ to SQL looks for columns named exactly
		/// as the properties. Renaming a property, including this USRDFPR1 spelling, changes the
		/// column it expects.
		/// </summary>
		private string _USRDFPR1;
		
		private string _USRDRPR2;
		
		private string _USRDRPR3;
		
		private string _USRDRPR4;

		private string _USRDRPR5;

		private string _USRDRPR6;

		private string _USRDRPR7;

		private string _USRDRPR8;

		private string _USRDRPR9;
		
		/// <summary>
		/// The tenth name is USRDRP10, eight characters like USRDRPR9, so the mapped column must
		/// carry that exact name.
		/// </summary>
		private string _USRDRP10;
		
		public eDM_sp_GetSalesUserDefLabelsResult()
		{
		}
		
		/// <summary>
		/// A short label still arrives padded with trailing spaces to fifteen characters, so
		/// trimming before display avoids visible gaps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDFPR1", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDFPR1
		{
			get
			{
				return this._USRDFPR1;
			}
			set
			{
				if ((this._USRDFPR1 != value))
				{
					this._USRDFPR1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR2", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR2
		{
			get
			{
				return this._USRDRPR2;
			}
			set
			{
				if ((this._USRDRPR2 != value))
				{
					this._USRDRPR2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR3", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR3
		{
			get
			{
				return this._USRDRPR3;
			}
			set
			{
				if ((this._USRDRPR3 != value))
				{
					this._USRDRPR3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR4", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR4
		{
			get
			{
				return this._USRDRPR4;
			}
			set
			{
				if ((this._USRDRPR4 != value))
				{
					this._USRDRPR4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR5", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR5
		{
			get
			{
				return this._USRDRPR5;
			}
			set
			{
				if ((this._USRDRPR5 != value))
				{
					this._USRDRPR5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR6", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR6
		{
			get
			{
				return this._USRDRPR6;
			}
			set
			{
				if ((this._USRDRPR6 != value))
				{
					this._USRDRPR6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR7", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR7
		{
			get
			{
				return this._USRDRPR7;
			}
			set
			{
				if ((this._USRDRPR7 != value))
				{
					this._USRDRPR7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR8", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR8
		{
			get
			{
				return this._USRDRPR8;
			}
			set
			{
				if ((this._USRDRPR8 != value))
				{
					this._USRDRPR8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRPR9", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRPR9
		{
			get
			{
				return this._USRDRPR9;
			}
			set
			{
				if ((this._USRDRPR9 != value))
				{
					this._USRDRPR9 = value;
				}
			}
		}
		
		/// <summary>
		/// Same Char(15) non-null mapping as the nine columns above it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDRP10", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string USRDRP10
		{
			get
			{
				return this._USRDRP10;
			}
			set
			{
				if ((this._USRDRP10 != value))
				{
					this._USRDRP10 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
