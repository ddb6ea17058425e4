/*
 * Maps rows of the stored e-mail table named in the Table attribute to objects for LINQ to SQL.
 * Each row holds two user identifiers, a document type, an address, a Char(255) message, a Text
 * message, a document path and a sent flag. Rows are keyed only by the database-generated
 * DEX_ROW_ID, so nothing here stops two rows from sharing a user and document type. Setters share
 * the pattern used across these entities: equal values are ignored; otherwise PropertyChanging
 * fires, the field is stored, and PropertyChanged fires with the column name.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00063")]
	public class StoredEmailsSQLmail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		/// <summary>
		/// Because the column is SmallInt, the property is a short rather than the int used by the
		/// user setup entity. An int above 32767 cannot be assigned here without an explicit cast.
		/// </summary>
		private short _DOCTYPE;
		
		private string _eDM_User_ID;
		
		private string _EMail;
		
		private string _EMAILMSG;
		
		/// <summary>
		/// TinyInt maps to byte, giving a range of 0 to 255. The code does not restrict it further,
		/// so any value in that range passes through unchanged.
		/// </summary>
		private byte _eDM_Email_Sent;
		
		private string _eDM_Document_Path;
		
		private int _DEX_ROW_ID;
		
		private string _eDM_eMail_Msg;
		
		public StoredEmailsSQLmail()
		{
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
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_User_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string eDM_User_ID
		{
			get
			{
				return this._eDM_User_ID;
			}
			set
			{
				if ((this._eDM_User_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_User_ID = value;
					this.SendPropertyChanged("eDM_User_ID");
				}
			}
		}
		
		/// <summary>
		/// Char(255) pads stored values with spaces to full width, so an address read back may
		/// carry trailing spaces.
		/// </summary>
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
					this.SendPropertyChanging();
					this._EMail = value;
					this.SendPropertyChanged("EMail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMAILMSG", DbType="Char(255) NOT NULL", CanBeNull=false)]
		public string EMAILMSG
		{
			get
			{
				return this._EMAILMSG;
			}
			set
			{
				if ((this._EMAILMSG != value))
				{
					this.SendPropertyChanging();
					this._EMAILMSG = value;
					this.SendPropertyChanged("EMAILMSG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Email_Sent", DbType="TinyInt NOT NULL")]
		public byte eDM_Email_Sent
		{
			get
			{
				return this._eDM_Email_Sent;
			}
			set
			{
				if ((this._eDM_Email_Sent != value))
				{
					this.SendPropertyChanging();
					this._eDM_Email_Sent = value;
					this.SendPropertyChanged("eDM_Email_Sent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="Char(255) NOT NULL", CanBeNull=false)]
		public string eDM_Document_Path
		{
			get
			{
				return this._eDM_Document_Path;
			}
			set
			{
				if ((this._eDM_Document_Path != value))
				{
					this.SendPropertyChanging();
					this._eDM_Document_Path = value;
					this.SendPropertyChanged("eDM_Document_Path");
				}
			}
		}
		
		/// <summary>
		/// The database fills this identity key, and AutoSync.OnInsert copies the new value into
		/// the property after an insert. That is how a caller learns the row's id once changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DEX_ROW_ID
		{
			get
			{
				return this._DEX_ROW_ID;
			}
			set
			{
				if ((this._DEX_ROW_ID != value))
				{
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this Text column out of the WHERE clause that LINQ to SQL builds
		/// for optimistic concurrency on update and delete, because SQL Server cannot compare text
		/// values with "=". The other columns still take part in that check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_eMail_Msg", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string eDM_eMail_Msg
		{
			get
			{
				return this._eDM_eMail_Msg;
			}
			set
			{
				if ((this._eDM_eMail_Msg != value))
				{
					this.SendPropertyChanging();
					this._eDM_eMail_Msg = value;
					this.SendPropertyChanged("eDM_eMail_Msg");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
