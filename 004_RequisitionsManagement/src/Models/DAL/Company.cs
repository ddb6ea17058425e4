/*
 * Maps rows of dbo.eDMCompanies for LINQ to SQL: a short company ID plus two fixed-length
 * character columns, each kept in the private field that Storage names. The setters write only
 * when the value differs and raise no change events. No member is marked IsPrimaryKey, so a
 * DataContext can read these rows but cannot insert, update or delete them through SubmitChanges.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
        
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMCompanies")]
	public class Company
	{
		private short _CMPANYID;
		
		private string _CMPNYNAM;
		
		private string _INTERID;

		public Company()
		{
		}

		/// <summary>
		/// With Storage set, LINQ to SQL reads and writes the field directly, bypassing this
		/// property when it materializes rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPANYID", DbType="SmallInt NOT NULL")]
		public short CMPANYID
		{
			get
			{
				return this._CMPANYID;
			}
			set
			{
				if ((this._CMPANYID != value))
				{
					this._CMPANYID = value;
				}
			}
		}
		
		/// <summary>
		/// Char(65) is fixed-length, so a shorter name comes back space-padded to 65 characters;
		/// trim it before comparing or displaying.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string CMPNYNAM
		{
			get
			{
				return this._CMPNYNAM;
			}
			set
			{
				if ((this._CMPNYNAM != value))
				{
					this._CMPNYNAM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="Char(5) NOT NULL", CanBeNull=false)]
		public string INTERID
		{
			get
			{
				return this._INTERID;
			}
			set
			{
				if ((this._INTERID != value))
				{
					this._INTERID = value;
				}
			}
		}

		/// <summary>
		/// The company's functional currency where a result gives it (the locations of the search
		/// look-ups); not a column of eDMCompanies.
		/// </summary>
		public string CurrencyID { get; set; }
	}
}
