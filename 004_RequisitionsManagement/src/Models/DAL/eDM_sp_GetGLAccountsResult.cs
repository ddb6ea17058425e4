/*
 * Maps one account row: an int index, an account string, a description and nine Char(9) columns
 * named ACTNUMBR_1 through ACTNUMBR_9. Every column is declared NOT NULL. LINQ to SQL writes each
 * Storage field directly while reading rows. The setters run only for assignments made in code,
 * and they skip the write when the new value equals the stored one.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetGLAccountsResult
	{
		
		private int _ACTINDX;
		
		private string _ACTNUMST;
		
		public eDM_sp_GetGLAccountsResult()
		{
		}
		
		/// <summary>
		/// ACTINDX is a plain int because its column is NOT NULL; an object built in code holds 0
		/// here until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int NOT NULL")]
		public int ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
				{
					this._ACTINDX = value;
				}
			}
		}
		
		/// <summary>
		/// ACTNUMST is Char(129), far wider than any single Char(9) column; values are blank-padded
		/// to 129 characters, so trim them before comparing with user input.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMST", DbType="Char(129) NOT NULL", CanBeNull=false)]
		public string ACTNUMST
		{
			get
			{
				return this._ACTNUMST;
			}
			set
			{
				if ((this._ACTNUMST != value))
				{
					this._ACTNUMST = value;
				}
			}
		}
		
		private string _ACTDESCR;
		
		/// <summary>
		/// ACTDESCR is Char(51) NOT NULL, so it returns a string padded to 51 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTDESCR", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string ACTDESCR
		{
			get
			{
				return this._ACTDESCR;
			}
			set
			{
				if ((this._ACTDESCR != value))
				{
					this._ACTDESCR = value;
				}
			}
		}
		
		
		/// <summary>
		/// The nine ACTNUMBR columns share the Char(9) type and are separate properties, not an
		/// array, so code that reads them in order must name each one.
		/// </summary>
		private string _ACTNUMBR_1;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_1", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_1
		{
			get
			{
				return this._ACTNUMBR_1;
			}
			// String != compares contents ordinally, so 'A' and 'A ' count as different and a
			// padded value replaces a trimmed one.
			set
			{
				if ((this._ACTNUMBR_1 != value))
				{
					this._ACTNUMBR_1 = value;
				}
			}
		}
		
		private string _ACTNUMBR_2;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_2", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_2
		{
			get
			{
				return this._ACTNUMBR_2;
			}
			set
			{
				if ((this._ACTNUMBR_2 != value))
				{
					this._ACTNUMBR_2 = value;
				}
			}
		}
		
		private string _ACTNUMBR_3;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_3", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_3
		{
			get
			{
				return this._ACTNUMBR_3;
			}
			set
			{
				if ((this._ACTNUMBR_3 != value))
				{
					this._ACTNUMBR_3 = value;
				}
			}
		}
		
		private string _ACTNUMBR_4;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_4", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_4
		{
			get
			{
				return this._ACTNUMBR_4;
			}
			set
			{
				if ((this._ACTNUMBR_4 != value))
				{
					this._ACTNUMBR_4 = value;
				}
			}
		}
		
		private string _ACTNUMBR_5;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_5", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_5
		{
			get
			{
				return this._ACTNUMBR_5;
			}
			set
			{
				if ((this._ACTNUMBR_5 != value))
				{
					this._ACTNUMBR_5 = value;
				}
			}
		}
		
		private string _ACTNUMBR_6;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_6", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_6
		{
			get
			{
				return this._ACTNUMBR_6;
			}
			set
			{
				if ((this._ACTNUMBR_6 != value))
				{
					this._ACTNUMBR_6 = value;
				}
			}
		}
		
		private string _ACTNUMBR_7;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_7", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_7
		{
			get
			{
				return this._ACTNUMBR_7;
			}
			set
			{
				if ((this._ACTNUMBR_7 != value))
				{
					this._ACTNUMBR_7 = value;
				}
			}
		}
		
		private string _ACTNUMBR_8;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_8", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_8
		{
			get
			{
				return this._ACTNUMBR_8;
			}
			set
			{
				if ((this._ACTNUMBR_8 != value))
				{
					this._ACTNUMBR_8 = value;
				}
			}
		}
		
		private string _ACTNUMBR_9;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMBR_9", DbType="Char(9) NOT NULL", CanBeNull=false)]
		public string ACTNUMBR_9
		{
			get
			{
				return this._ACTNUMBR_9;
			}
			set
			{
				if ((this._ACTNUMBR_9 != value))
				{
					this._ACTNUMBR_9 = value;
				}
			}
		}
	}
}
