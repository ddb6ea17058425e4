/*
 * Maps the dbo.AAtrx table for LINQ to SQL, one row per analytical line. Its primary key spans six
 * columns: ID, DOCTYPE, USERID, INTERID, ORD and aaSubLedgerAssignID. ACTINDX is the only column
 * outside the key. Each setter raises PropertyChanging before it stores a new value and
 * PropertyChanged after, so a tracking data context can record the change.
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
	/// Analytical accounting lines of a document: one row a distribution (ORD), account and assignment.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AAtrx")]
	public partial class AAtrx : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no allocation is made per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ID;
		
		private int _DOCTYPE;
		
		private string _USERID;
		
		private string _INTERID;
		
		private int _ORD;
		
		private int _aaSubLedgerAssignID;
		
		private int _ACTINDX;
		
		public AAtrx()
		{
		}
		
		/// <summary>
		/// The setter does not check the VarChar(21) length. A longer ID is stored in the object as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// An equal value returns early, with no events raised. For strings, != compares by
				// value, so setting the same text again counts as no change.
				if ((this._ID != value))
				{
					// The changing event comes before the assignment so that a listener still sees
					// the old value.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="VarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="VarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ORD
		{
			get
			{
				return this._ORD;
			}
			set
			{
				if ((this._ORD != value))
				{
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaSubLedgerAssignID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int aaSubLedgerAssignID
		{
			get
			{
				return this._aaSubLedgerAssignID;
			}
			set
			{
				if ((this._aaSubLedgerAssignID != value))
				{
					this.SendPropertyChanging();
					this._aaSubLedgerAssignID = value;
					this.SendPropertyChanged("aaSubLedgerAssignID");
				}
			}
		}
		
		/// <summary>
		/// ACTINDX is not part of the key, so it is the column that can change without changing
		/// which row the object stands for.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int NOT NULL")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Listeners receive an empty property name, so they learn only that some property
				// is about to change, not which one.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this builds new arguments on each call so that it can
				// carry the name of the property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
