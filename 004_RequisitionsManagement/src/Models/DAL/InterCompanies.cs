/*
 * Maps rows of the dbo.eDMInterCompanies source to objects for LINQ to SQL queries. A DataContext
 * fills each object by writing the column values straight into the private fields named in each
 * Storage setting, so the setters run only when application code assigns a value. No column is
 * marked as a primary key, so LINQ to SQL treats this type as read-only and rejects inserts,
 * updates and deletes for it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMInterCompanies")]
	public class InterCompanies
	{
		private short _CMPANYID;
		
		private string _CMPNYNAM;
		
		private string _INTERID;
		
		private string _DSTCOMID;
		
		public InterCompanies()
		{
		}
		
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
		
		/// <summary>
		/// Char(5) is fixed-width, so SQL Server pads shorter values with trailing spaces: a stored
		/// "AB" reads back as "AB   " and must be trimmed before it is compared with unpadded text.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSTCOMID", DbType="Char(5) NOT NULL", CanBeNull=false)]
		public string DSTCOMID
		{
			get
			{
				return this._DSTCOMID;
			}
			set
			{
				if ((this._DSTCOMID != value))
				{
					this._DSTCOMID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
