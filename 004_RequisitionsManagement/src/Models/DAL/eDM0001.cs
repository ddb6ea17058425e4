/*
 * Maps a row of dbo.eDM0001 for LINQ to SQL, one per USERID. The row holds an e-mail address, an
 * INTERID, a binary eDM_Password, an eDM_Approver value, a password date, a short
 * eDM_Force_Password value and a database-assigned DEX_ROW_ID. It has no associations. Each setter
 * skips equal values; otherwise it calls the partial Changing hook, raises PropertyChanging,
 * writes the field, raises PropertyChanged with the property name and calls the Changed hook, in
 * that order, so a tracking DataContext sees the old state before the write.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM0001")]
	public partial class eDM0001 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-name instance shared by all rows, so PropertyChanging names no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private string _EMail;
		
		private string _INTERID;
		
		private global::System.Data.Linq.Binary _eDM_Password;
		
		private string _eDM_Approver;
		
		private System.DateTime _eDM_Password_Date;
		
		private short _eDM_Force_Password;
		
		private int _DEX_ROW_ID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnUSERIDChanging(string value);
    partial void OnUSERIDChanged();
    partial void OnEMailChanging(string value);
    partial void OnEMailChanged();
    partial void OnINTERIDChanging(string value);
    partial void OnINTERIDChanged();
    partial void OneDM_PasswordChanging(System.Data.Linq.Binary value);
    partial void OneDM_PasswordChanged();
    partial void OneDM_ApproverChanging(string value);
    partial void OneDM_ApproverChanged();
    partial void OneDM_Password_DateChanging(System.DateTime value);
    partial void OneDM_Password_DateChanged();
    partial void OneDM_Force_PasswordChanging(short value);
    partial void OneDM_Force_PasswordChanged();
    partial void OnDEX_ROW_IDChanging(int value);
    partial void OnDEX_ROW_IDChanged();
    #endregion
		
		public eDM0001()
		{
			OnCreated();
		}
		
		/// <summary>
		/// USERID alone is the primary key. As Char(15), it reads back padded with spaces to 15
		/// characters: "SA" returns as SA plus 13 spaces, and a comparison against the unpadded
		/// text fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(255) is fixed width, so every stored address reads back 255 characters long, padded
		/// with trailing spaces.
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
					this.OnEMailChanging(value);
					this.SendPropertyChanging();
					this._EMail = value;
					this.SendPropertyChanged("EMail");
					this.OnEMailChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(5) column, so shorter values come back padded with spaces to five characters.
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
					this.OnINTERIDChanging(value);
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
					this.OnINTERIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Binary(102) is fixed length, so SQL pads shorter content with zero bytes up to 102.
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency check, so a
		/// change made to it elsewhere since loading does not make SubmitChanges report a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Password", DbType="Binary(102) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary eDM_Password
		{
			get
			{
				return this._eDM_Password;
			}
			set
			{
				if ((this._eDM_Password != value))
				{
					this.OneDM_PasswordChanging(value);
					this.SendPropertyChanging();
					this._eDM_Password = value;
					this.SendPropertyChanged("eDM_Password");
					this.OneDM_PasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(51) column, padded with spaces on read like the other Char fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approver", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Approver
		{
			get
			{
				return this._eDM_Approver;
			}
			set
			{
				if ((this._eDM_Approver != value))
				{
					this.OneDM_ApproverChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approver = value;
					this.SendPropertyChanged("eDM_Approver");
					this.OneDM_ApproverChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable date. An unset value keeps DateTime's default, which lies below the SQL
		/// datetime range, so set it before inserting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Password_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Password_Date
		{
			get
			{
				return this._eDM_Password_Date;
			}
			set
			{
				if ((this._eDM_Password_Date != value))
				{
					this.OneDM_Password_DateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Password_Date = value;
					this.SendPropertyChanged("eDM_Password_Date");
					this.OneDM_Password_DateChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as SmallInt. The setter accepts any short and checks no range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Force_Password", DbType="SmallInt NOT NULL")]
		public short eDM_Force_Password
		{
			get
			{
				return this._eDM_Force_Password;
			}
			set
			{
				if ((this._eDM_Force_Password != value))
				{
					this.OneDM_Force_PasswordChanging(value);
					this.SendPropertyChanging();
					this._eDM_Force_Password = value;
					this.SendPropertyChanged("eDM_Force_Password");
					this.OneDM_Force_PasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity and it is not the key. AutoSync.Always reads it back
		/// into _DEX_ROW_ID after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
					this.OnDEX_ROW_IDChanging(value);
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
					this.OnDEX_ROW_IDChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers nothing is raised. Otherwise listeners get the shared empty-name
		/// args before each field write.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
