/*
 * Maps each row of dbo.eDM40300 to an object keyed by the pair USERID and INTERID, so one user can
 * have one row per INTERID value; the other six columns are plain data. Every setter compares the
 * new value with the stored one and acts only on a difference. It then raises PropertyChanging
 * before the field is written and PropertyChanged with the property name after, the order LINQ to
 * SQL change tracking expects so it can record the old value first.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[Table(Name="dbo.eDM40300")]
	public class SalesUserSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private string _USERID;

		private string _INTERID;

		private string _ADRSCODE;

		private int _ACTINDX;

		private string _PAPROJNUMBER;

		private string _PACOSTCATID;

		private int _DOCTYPE;

		private int _SORTTYPE;

		public SalesUserSetup()
		{
		}

		/// <summary>
		/// First half of the composite key; a row is identified only by USERID together with
		/// INTERID.
		/// </summary>
		[Column(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				// Ordinal string comparison, so changing only the letter case still counts as a
				// change and raises both events.
				if ((this._USERID != value))
				{
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}

		[Column(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
				}
			}
		}

		[Column(Storage="_ADRSCODE", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string ADRSCODE
		{
			get
			{
				return this._ADRSCODE;
			}
			set
			{
				if ((this._ADRSCODE != value))
				{
					this.SendPropertyChanging();
					this._ADRSCODE = value;
					this.SendPropertyChanged("ADRSCODE");
				}
			}
		}

		/// <summary>
		/// Int columns omit CanBeNull because an int field cannot hold null; a new object holds 0
		/// until set.
		/// </summary>
		[Column(Storage="_ACTINDX", DbType="Int NOT NULL")]
		public int ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
				{
					this.SendPropertyChanging();
					this._ACTINDX = value;
					this.SendPropertyChanged("ACTINDX");
				}
			}
		}

		[Column(Storage="_PAPROJNUMBER", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string PAPROJNUMBER
		{
			get
			{
				return this._PAPROJNUMBER;
			}
			set
			{
				if ((this._PAPROJNUMBER != value))
				{
					this.SendPropertyChanging();
					this._PAPROJNUMBER = value;
					this.SendPropertyChanged("PAPROJNUMBER");
				}
			}
		}

		[Column(Storage="_PACOSTCATID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string PACOSTCATID
		{
			get
			{
				return this._PACOSTCATID;
			}
			set
			{
				if ((this._PACOSTCATID != value))
				{
					this.SendPropertyChanging();
					this._PACOSTCATID = value;
					this.SendPropertyChanged("PACOSTCATID");
				}
			}
		}

		[Column(Storage="_DOCTYPE", DbType="Int NOT NULL")]
		public int DOCTYPE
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

		[Column(Storage="_SORTTYPE", DbType="Int NOT NULL")]
		public int SORTTYPE
		{
			get
			{
				return this._SORTTYPE;
			}
			set
			{
				if ((this._SORTTYPE != value))
				{
					this.SendPropertyChanging();
					this._SORTTYPE = value;
					this.SendPropertyChanged("SORTTYPE");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before the field changes, with no property name, so handlers learn only that
		/// something on this object is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new event args on each call, carrying the name passed by the setter, e.g.
		/// "SORTTYPE".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
