/*
 * Maps rows of the view dbo.eDM00041_vw to plain objects through LINQ to SQL attributes. No column
 * is marked as a primary key, so LINQ to SQL treats these rows as read-only: they can be queried
 * but not inserted, updated or deleted through a DataContext. Setters only store a differing value
 * and raise no change events, so nothing here tracks edits.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00041_vw")]
	public class StoredEmails
	{
		/// <summary>
		/// LINQ to SQL writes column values directly into these fields through each Storage name,
		/// so loading a row does not run the setters.
		/// </summary>
		private string _eDM_User_ID;
		
		private string _DOCNUMBR;
		
		private string _VENDORID;
		
		private string _VCHRNMBR;
		
		private short _DOCTYPE;
		
		private System.DateTime _DOCDATE;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private string _VENDNAME;
		
		private string _EMail;
		
		private string _ORIGAMTSTR;
		
		private string _fromAddress;
		
		private byte _storedEmail;
		
		private string _INTERID;
		
		public StoredEmails()
		{
		}

		/// <summary>
		/// Char(15) is a fixed-width type, so SQL Server pads shorter values with trailing spaces
		/// and they come back padded; string comparisons against unpadded text fail unless one side
		/// is trimmed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_User_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string eDM_User_ID
		{
			get
			{
				return this._eDM_User_ID;
			}
			set
			{
				// The inequality guard keeps an equal assignment from touching the field; it has
				// no other effect, since no event follows.
				if ((this._eDM_User_ID != value))
				{
					this._eDM_User_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCNUMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string DOCNUMBR
		{
			get
			{
				return this._DOCNUMBR;
			}
			set
			{
				if ((this._DOCNUMBR != value))
				{
					this._DOCNUMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string VENDORID
		{
			get
			{
				return this._VENDORID;
			}
			set
			{
				if ((this._VENDORID != value))
				{
					this._VENDORID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string VCHRNMBR
		{
			get
			{
				return this._VCHRNMBR;
			}
			set
			{
				if ((this._VCHRNMBR != value))
				{
					this._VCHRNMBR = value;
				}
			}
		}
		
		/// <summary>
		/// DOCTYPE is a SmallInt read as a short; no value set here is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="SmallInt NOT NULL")]
		public short DOCTYPE
		{
			get
			{
				return this._DOCTYPE;
			}
			set
			{
				if ((this._DOCTYPE != value))
				{
					this._DOCTYPE = value;
				}
			}
		}
		
		/// <summary>
		/// DOCDATE is a non-nullable DateTime, so a new instance not filled from the view holds
		/// DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCDATE", DbType="DateTime NOT NULL")]
		public System.DateTime DOCDATE
		{
			get
			{
				return this._DOCDATE;
			}
			set
			{
				if ((this._DOCDATE != value))
				{
					this._DOCDATE = value;
				}
			}
		}
		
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
					this._USERID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string eDM_List_ID
		{
			get
			{
				return this._eDM_List_ID;
			}
			set
			{
				if ((this._eDM_List_ID != value))
				{
					this._eDM_List_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="SmallInt NOT NULL")]
		public short eDM_List_Order
		{
			get
			{
				return this._eDM_List_Order;
			}
			set
			{
				if ((this._eDM_List_Order != value))
				{
					this._eDM_List_Order = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string VENDNAME
		{
			get
			{
				return this._VENDNAME;
			}
			set
			{
				if ((this._VENDNAME != value))
				{
					this._VENDNAME = value;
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
					this._EMail = value;
				}
			}
		}
		
		/// <summary>
		/// ORIGAMTSTR is the only column without NOT NULL, so it may come back null; it holds the
		/// amount as text of at most 18 characters, not as a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGAMTSTR", DbType="VarChar(18)")]
		public string ORIGAMTSTR
		{
			get
			{
				return this._ORIGAMTSTR;
			}
			set
			{
				if ((this._ORIGAMTSTR != value))
				{
					this._ORIGAMTSTR = value;
				}
			}
		}
		
		/// <summary>
		/// fromAddress and EMail are Char(255), so both come back padded with spaces to 255
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fromAddress", DbType="Char(255) NOT NULL", CanBeNull=false)]
		public string fromAddress
		{
			get
			{
				return this._fromAddress;
			}
			set
			{
				if ((this._fromAddress != value))
				{
					this._fromAddress = value;
				}
			}
		}
		
		/// <summary>
		/// storedEmail is a TinyInt flag read as a byte, so any value from 0 to 255 can appear.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storedEmail", DbType="TinyInt NOT NULL")]
		public byte storedEmail
		{
			get
			{
				return this._storedEmail;
			}
			set
			{
				if ((this._storedEmail != value))
				{
					this._storedEmail = value;
				}
			}
		}
		
		/// <summary>
		/// INTERID is VarChar(3), so unlike the Char columns its values come back without padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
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
	}
}
