/*
 * Maps a user-to-module row of dbo.eDM60210 for LINQ to SQL, keyed on USERID and MODULEID
 * together, so a user can hold many modules but each pair only once. Setters raise
 * PropertyChanging before the write and PropertyChanged after it, and only for a different value,
 * which lets a DataContext track edits.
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
	/// The modules a user may open (1 invoices, 2 requisitions, 3 expenses, 4 sales, 5 receipts).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM60210")]
	public partial class eDM60210 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private short _MODULEID;
		
		public eDM60210()
		{
		}
		
		/// <summary>
		/// Char(15) pads shorter ids with trailing spaces to 15 characters, so values read back are
		/// 15 characters long.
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
				// C# string != compares contents, so assigning an equal id, or null over null,
				// raises no events.
				if ((this._USERID != value))
				{
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
		/// <summary>
		/// Both columns are identity members, so LINQ to SQL rejects a change to either on an
		/// attached row when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MODULEID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short MODULEID
		{
			get
			{
				return this._MODULEID;
			}
			set
			{
				if ((this._MODULEID != value))
				{
					this.SendPropertyChanging();
					this._MODULEID = value;
					this.SendPropertyChanged("MODULEID");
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
