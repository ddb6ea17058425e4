/*
 * Maps a row of dbo.SetupDM for LINQ to SQL. Each column's Storage setting ties it to its private
 * field, and every setter raises PropertyChanging before a real change and PropertyChanged after
 * it. A DataContext that tracks the row subscribes to PropertyChanging to learn which entities to
 * mark as modified, so values must go through the properties for SubmitChanges to write them.
 * Warning 1591 (missing XML comment) is switched off for the public members.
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
	
	/// <summary>
	/// The document store set-up: image back end (eDMOption) and the account it is reached with (one row).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SetupDM")]
	public partial class SetupDM : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object is reused by every setter, so raising PropertyChanging allocates
		/// nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _eDMOption;
		
		private string _USERID;
		
		private string _PASSWORD;
		
		private string _eDM_UserDef_1;
		
		private string _eDM_UserDef_2;
		
		public SetupDM()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMOption", DbType="SmallInt NOT NULL")]
		public short eDMOption
		{
			get
			{
				return this._eDMOption;
			}
			set
			{
				// Assigning the value already held raises no event, so the context does not treat
				// the row as changed.
				if ((this._eDMOption != value))
				{
					// Changing fires before the field is written, so a listener can still read the
					// old value.
					this.SendPropertyChanging();
					this._eDMOption = value;
					this.SendPropertyChanged("eDMOption");
				}
			}
		}
		
		/// <summary>
		/// Char(15) is fixed width, so a shorter user id comes back from the database padded with
		/// spaces to 15 characters.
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
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PASSWORD", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_UserDef_1", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string eDM_UserDef_1
		{
			get
			{
				return this._eDM_UserDef_1;
			}
			set
			{
				if ((this._eDM_UserDef_1 != value))
				{
					this.SendPropertyChanging();
					this._eDM_UserDef_1 = value;
					this.SendPropertyChanged("eDM_UserDef_1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_UserDef_2", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string eDM_UserDef_2
		{
			get
			{
				return this._eDM_UserDef_2;
			}
			set
			{
				if ((this._eDM_UserDef_2 != value))
				{
					this.SendPropertyChanging();
					this._eDM_UserDef_2 = value;
					this.SendPropertyChanged("eDM_UserDef_2");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// No handler is attached until something, such as a tracking DataContext, subscribes.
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
