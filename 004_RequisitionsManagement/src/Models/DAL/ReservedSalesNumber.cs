/*
 * Maps each row of the dbo.eDM_ReservedSalesNumbers table to an object whose two string columns
 * together form the primary key. Every real change to either column is reported through the
 * change-notification events, so LINQ to SQL change tracking can see it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[Table(Name="dbo.eDM_ReservedSalesNumbers")]
	public class ReservedSalesNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private string _eDM_Sales_ID;

		private string _USERID;

		public ReservedSalesNumber()
		{
		}

		/// <summary>
		/// First part of the key; the 21-character limit is declared for the mapping only and is
		/// not checked in the setter.
		/// </summary>
		[Column(Storage="_eDM_Sales_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Sales_ID
		{
			get
			{
				return this._eDM_Sales_ID;
			}
			set
			{
				// Assigning a string equal to the stored one raises no events.
				if ((this._eDM_Sales_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
				}
			}
		}

		[Column(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
