/*
 * Maps rows of dbo.eDMUserCompanies for LINQ to SQL. Each row pairs a user ID with a company's ID,
 * name and five-character code, mirroring Company's columns. No member is marked IsPrimaryKey, so
 * these rows can only be queried, not changed through SubmitChanges. The setters write their
 * backing field only when the value differs, and no change notification is raised.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
        
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMUserCompanies")]	
	public class CompanyUser
	{	
		private short _CMPANYID;
		
		private string _CMPNYNAM;
		
		private string _INTERID;
		
		private string _USERID;

		public CompanyUser()
		{
		}

		/// <summary>
		/// The same SmallInt column as Company.CMPANYID, so the two tables can be matched on this
		/// value in queries.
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
		/// Char(5) pads shorter codes with trailing spaces up to five characters; compare trimmed
		/// values when matching against Company.INTERID or other sources.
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
		
		/// <summary>
		/// NVarChar(15), matching the USERID in QueryColumn, so full user IDs are passed unshortened.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				if ((this._USERID != value))
				{
					this._USERID = value;
				}
			}
		}
	}
}
