/*
 * Maps rows of the users table to User objects through LINQ to SQL attributes: an ID, name,
 * e-mail, default company, an int PAUser value and four further columns. The first five properties
 * route each set through partial Changing and Changed hooks. REC_ID, USERDESC, USERTYPE and
 * LOCATNID only compare and assign, so they have no hooks. No column is marked IsPrimaryKey, so
 * LINQ to SQL will query this type but will not submit inserts, updates or deletes for it.
 */
using System;
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMUsers")]
	public partial class User
	{
		
		private string _USERID;
		
		private string _USERNAME;
		
		private string _EMail;
		
		private string _DefaultCompanyID;
		
		private int _PAUser;
		
		public User()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Char columns are fixed width, so USERID comes back padded with spaces to 15 characters,
		/// USERNAME to 31 and EMail to 255; trim before comparing with other input.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERNAME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string USERNAME
		{
			get
			{
				return this._USERNAME;
			}
			set
			{
				if ((this._USERNAME != value))
				{
					this.OnUSERNAMEChanging(value);
					this._USERNAME = value;
					this.OnUSERNAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMail", DbType="Char(255) NOT NULL", CanBeNull=false)]
		public string EMail
		{
			get
			{
				return this._EMail;
			}
			set
			{
				if ((this._EMail != value))
				{
					this.OnEMailChanging(value);
					this._EMail = value;
					this.OnEMailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultCompanyID", DbType="Char(5) NOT NULL", CanBeNull=false)]
		public string DefaultCompanyID
		{
			get
			{
				return this._DefaultCompanyID;
			}
			set
			{
				if ((this._DefaultCompanyID != value))
				{
					this.OnDefaultCompanyIDChanging(value);
					this._DefaultCompanyID = value;
					this.OnDefaultCompanyIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as an int; the setter applies no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAUser", DbType="Int NOT NULL")]
		public int PAUser
		{
			get
			{
				return this._PAUser;
			}
			set
			{
				if ((this._PAUser != value))
				{
					this.OnPAUserChanging(value);
					this._PAUser = value;
					this.OnPAUserChanged();
				}
			}
		}

		partial void OnCreated();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OnUSERNAMEChanging(string value);
		partial void OnUSERNAMEChanged();
		partial void OnEMailChanging(string value);
		partial void OnEMailChanged();
		partial void OnDefaultCompanyIDChanging(string value);
		partial void OnDefaultCompanyIDChanged();
		partial void OnPAUserChanging(int value);
		partial void OnPAUserChanged();
		
		private int _REC_ID;
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns REC_ID and LINQ to SQL
		/// reads it back into _REC_ID after an insert; a value set in code is not sent in the
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REC_ID", DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, AutoSync=AutoSync.OnInsert)]
		public int REC_ID
		{
			get
			{
				return this._REC_ID;
			}
			set
			{
				if ((this._REC_ID != value))
				{
					this._REC_ID = value;
				}
			}
		}
		
		private string _USERDESC;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDESC", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string USERDESC
		{
			get
			{
				return this._USERDESC;
			}
			set
			{
				if ((this._USERDESC != value))
				{
					this._USERDESC = value;
				}
			}
		}
		
		private short _USERTYPE;
		
		/// <summary>
		/// SmallInt maps to short, so the setter takes any 16-bit value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERTYPE", DbType="SmallInt NOT NULL")]
		public short USERTYPE
		{
			get
			{
				return this._USERTYPE;
			}
			set
			{
				if ((this._USERTYPE != value))
				{
					this._USERTYPE = value;
				}
			}
		}
		
		private string _LOCATNID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCATNID", DbType="Char(11) NOT NULL", CanBeNull=false)]
		public string LOCATNID
		{
			get
			{
				return this._LOCATNID;
			}
			set
			{
				if ((this._LOCATNID != value))
				{
					this._LOCATNID = value;
				}
			}
		}
	}
}
