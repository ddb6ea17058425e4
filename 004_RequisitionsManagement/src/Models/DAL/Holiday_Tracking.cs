/*
 * Maps one row of table dbo.eDM10025 for LINQ to SQL, exposing each column as a property whose
 * setter raises change notifications so a DataContext can track edits and write them back. Every
 * setter follows the same order: compare with the stored value, raise PropertyChanging, store the
 * new value, then raise PropertyChanged with the property's name. A row is identified by the four
 * columns marked IsPrimaryKey (VCHRNMBR, DOCTYPE, eDM_List_ID, eDM_List_Order), while DEX_ROW_ID
 * is filled in by the database.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10025")]
	public class Holiday_Tracking : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so raising it allocates nothing, but handlers cannot tell from it which property
		/// is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _VCHRNMBR;
		
		private short _DOCTYPE;
		
		private short _SERIES;
		
		private string _USERID;
		
		private string _eDM_Approver;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private System.DateTime _eDM_Approval_Date;
		
		private short _eDM_List_Type_DDL;
		
		private string _INTERID;
		
		private int _DEX_ROW_ID;
		
		public Holiday_Tracking()
		{
		}
		
		/// <summary>
		/// Part of the four-column composite key; the Char(21) column is fixed-width, so SQL Server
		/// pads stored values with trailing spaces and a value read back may not equal the shorter
		/// string that was written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VCHRNMBR
		{
			get
			{
				return this._VCHRNMBR;
			}
			set
			{
				// The value comparison means assigning the same value again raises neither event,
				// so the row is not marked as changed; for strings this compares contents, not
				// references.
				if ((this._VCHRNMBR != value))
				{
					// PropertyChanging must fire before the field is overwritten, because a
					// tracking DataContext uses it to keep the original value for its later
					// update.
					this.SendPropertyChanging();
					this._VCHRNMBR = value;
					this.SendPropertyChanged("VCHRNMBR");
				}
			}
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
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="SmallInt NOT NULL")]
		public short SERIES
		{
			get
			{
				return this._SERIES;
			}
			set
			{
				if ((this._SERIES != value))
				{
					this.SendPropertyChanging();
					this._SERIES = value;
					this.SendPropertyChanged("SERIES");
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
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._eDM_Approver = value;
					this.SendPropertyChanged("eDM_Approver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Approval_Date
		{
			get
			{
				return this._eDM_Approval_Date;
			}
			set
			{
				if ((this._eDM_Approval_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Type_DDL", DbType="SmallInt NOT NULL")]
		public short eDM_List_Type_DDL
		{
			get
			{
				return this._eDM_List_Type_DDL;
			}
			set
			{
				if ((this._eDM_List_Type_DDL != value))
				{
					this.SendPropertyChanging();
					this._eDM_List_Type_DDL = value;
					this.SendPropertyChanged("eDM_List_Type_DDL");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.Always means the database assigns this identity value and
		/// LINQ to SQL reads it back after each insert or update, replacing whatever was set here.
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
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging only when something has subscribed; with no handlers a setter
		/// just stores the value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new event-args object is created per call because, unlike the changing event, it
		/// carries the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
