/*
 * Maps rows of the companies-per-user table to CompanyByUser objects for LINQ to SQL, pairing a
 * USERID with CMPANYID, CMPNYNAM and INTERID columns. Each property keeps its value in the private
 * field named by Storage. LINQ to SQL writes that field directly when it materializes query
 * results, so the partial hooks run only for assignments made in code.
 */
using System;
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMCompaniesPerUser")]
	public partial class CompanyByUser
	{
		
		private string _USERID;
		
		private short _CMPANYID;
		
		private string _CMPNYNAM;
		
		private string _INTERID;
		
		public CompanyByUser()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Char(15) is fixed width, so values read back from SQL Server are padded with trailing
		/// spaces to 15 characters; trim them before matching a shorter ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
					this.OnUSERIDChanging(value);
					this._USERID = value;
					this.OnUSERIDChanged();
				}
			}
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
				// The setter compares before acting, so assigning the current value skips both
				// partial hooks and leaves the field untouched.
				if ((this._CMPANYID != value))
				{
					this.OnCMPANYIDChanging(value);
					this._CMPANYID = value;
					this.OnCMPANYIDChanged();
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
					this.OnCMPNYNAMChanging(value);
					this._CMPNYNAM = value;
					this.OnCMPNYNAMChanged();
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
					this.OnINTERIDChanging(value);
					this._INTERID = value;
					this.OnINTERIDChanged();
				}
			}
		}

		partial void OnCreated();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OnCMPANYIDChanging(short value);
		partial void OnCMPANYIDChanged();
		partial void OnCMPNYNAMChanging(string value);
		partial void OnCMPNYNAMChanged();
		partial void OnINTERIDChanging(string value);
		partial void OnINTERIDChanged();
	}
}
