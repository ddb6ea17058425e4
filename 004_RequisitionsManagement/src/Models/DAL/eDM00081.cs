/*
 * Maps the single tinyint column of dbo.eDM00081 for LINQ to SQL and reports each real change
 * through the two events, so a DataContext can see a value before it is replaced. No column is
 * marked as primary key, and LINQ to SQL does not insert, update or delete rows of such a table,
 * so this type can only be read.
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
	/// Whether a user may sign in for another (proxy login); one row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00081")]
	public partial class eDM00081 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every instance and every changing notification reuses this one object; only the changed
		/// event gets new args that name the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private byte _eDM_Allow_ProxyLogin;
		
		public eDM00081()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Allow_ProxyLogin", DbType="TinyInt NOT NULL")]
		public byte eDM_Allow_ProxyLogin
		{
			get
			{
				return this._eDM_Allow_ProxyLogin;
			}
			set
			{
				if ((this._eDM_Allow_ProxyLogin != value))
				{
					// Raised before the field is written, so a listener still sees the old value;
					// assigning an equal value raises neither event.
					this.SendPropertyChanging();
					this._eDM_Allow_ProxyLogin = value;
					this.SendPropertyChanged("eDM_Allow_ProxyLogin");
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
