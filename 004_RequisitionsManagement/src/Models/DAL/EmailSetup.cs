#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// Mail server, sender and default text of one kind of workflow e-mail (DOCTYPE holds the EmailSetupType).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailSetup")]
	public partial class EmailSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name is sent for every PropertyChanging, so a handler
		/// learns that some property of this row is about to change but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the key column, which holds the EmailSetupType number the row's settings belong
		/// to.
		/// </summary>
		private short _DOCTYPE;
		
		private string _EmailSubject;
		
		private string _EmailBody;
		
		private string _eDM_Email_Type;
		
		private string _eDM_Email_Prefix;
		
		private string _eDM_Mail_Server;
		
		private int _eDM_Mail_Port;
		
		private string _eDM_Mail_Domain;
		
		private string _eDM_Mail_Footer;
		
		private string _eDM_USERNAME;
		
		private string _PASSWORD;
		
		private byte _eDM_Use_Def_Cred;
		
		/// <summary>
		/// Leaves every field at its default: strings are null, the port is 0 and the TinyInt flag
		/// is 0, so both NOT NULL number columns hold 0 until they are set.
		/// </summary>
		public EmailSetup()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
					// Changing is raised before the field is written, so a listener can still see
					// the old value; Changed follows only after the store.
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSubject", DbType="VarChar(255)")]
		public string EmailSubject
		{
			get
			{
				return this._EmailSubject;
			}
			set
			{
				// String != compares by value, so setting equal text again, or null over null,
				// raises no events and leaves the row unchanged for the change tracker.
				if ((this._EmailSubject != value))
				{
					this.SendPropertyChanging();
					this._EmailSubject = value;
					this.SendPropertyChanged("EmailSubject");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailBody", DbType="VarChar(MAX)")]
		public string EmailBody
		{
			get
			{
				return this._EmailBody;
			}
			set
			{
				if ((this._EmailBody != value))
				{
					this.SendPropertyChanging();
					this._EmailBody = value;
					this.SendPropertyChanged("EmailBody");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Email_Type", DbType="VarChar(10)")]
		public string eDM_Email_Type
		{
			get
			{
				return this._eDM_Email_Type;
			}
			set
			{
				if ((this._eDM_Email_Type != value))
				{
					this.SendPropertyChanging();
					this._eDM_Email_Type = value;
					this.SendPropertyChanged("eDM_Email_Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Email_Prefix", DbType="VarChar(10)")]
		public string eDM_Email_Prefix
		{
			get
			{
				return this._eDM_Email_Prefix;
			}
			set
			{
				if ((this._eDM_Email_Prefix != value))
				{
					this.SendPropertyChanging();
					this._eDM_Email_Prefix = value;
					this.SendPropertyChanged("eDM_Email_Prefix");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mail_Server", DbType="VarChar(255)")]
		public string eDM_Mail_Server
		{
			get
			{
				return this._eDM_Mail_Server;
			}
			set
			{
				if ((this._eDM_Mail_Server != value))
				{
					this.SendPropertyChanging();
					this._eDM_Mail_Server = value;
					this.SendPropertyChanged("eDM_Mail_Server");
				}
			}
		}
		
		/// <summary>
		/// The int column is NOT NULL, so it cannot hold a missing port, and a new object carries 0
		/// until a port is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mail_Port", DbType="Int NOT NULL")]
		public int eDM_Mail_Port
		{
			get
			{
				return this._eDM_Mail_Port;
			}
			set
			{
				if ((this._eDM_Mail_Port != value))
				{
					this.SendPropertyChanging();
					this._eDM_Mail_Port = value;
					this.SendPropertyChanged("eDM_Mail_Port");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mail_Domain", DbType="VarChar(255)")]
		public string eDM_Mail_Domain
		{
			get
			{
				return this._eDM_Mail_Domain;
			}
			set
			{
				if ((this._eDM_Mail_Domain != value))
				{
					this.SendPropertyChanging();
					this._eDM_Mail_Domain = value;
					this.SendPropertyChanged("eDM_Mail_Domain");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mail_Footer", DbType="VarChar(255)")]
		public string eDM_Mail_Footer
		{
			get
			{
				return this._eDM_Mail_Footer;
			}
			set
			{
				if ((this._eDM_Mail_Footer != value))
				{
					this.SendPropertyChanging();
					this._eDM_Mail_Footer = value;
					this.SendPropertyChanged("eDM_Mail_Footer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_USERNAME", DbType="VarChar(255)")]
		public string eDM_USERNAME
		{
			get
			{
				return this._eDM_USERNAME;
			}
			set
			{
				if ((this._eDM_USERNAME != value))
				{
					this.SendPropertyChanging();
					this._eDM_USERNAME = value;
					this.SendPropertyChanged("eDM_USERNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PASSWORD", DbType="VarChar(255)")]
		public string PASSWORD
		{
			get
			{
				return this._PASSWORD;
			}
			set
			{
				if ((this._PASSWORD != value))
				{
					this.SendPropertyChanging();
					this._PASSWORD = value;
					this.SendPropertyChanged("PASSWORD");
				}
			}
		}
		
		/// <summary>
		/// A byte mapped to TinyInt NOT NULL, so it holds 0 to 255 and is 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Use_Def_Cred", DbType="TinyInt NOT NULL")]
		public byte eDM_Use_Def_Cred
		{
			get
			{
				return this._eDM_Use_Def_Cred;
			}
			set
			{
				if ((this._eDM_Use_Def_Cred != value))
				{
					this.SendPropertyChanging();
					this._eDM_Use_Def_Cred = value;
					this.SendPropertyChanged("eDM_Use_Def_Cred");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived partial class can change how the notice is sent; with no
		/// subscriber nothing is raised.
		/// </summary>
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
				// Unlike the changing notice, a fresh argument carrying the property name is built
				// for every change.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
