/*
 * Maps one row of table dbo.eDM00042 to a LINQ to SQL entity whose identity is a six-column
 * composite key (eDM_User_ID, eDM_Requisition_ID, DOCTYPE, eDM_List_ID, eDM_List_Order, INTERID),
 * with the other columns and a database-generated row number as plain data. Every setter follows
 * the same path: it compares the new value with the stored field and, only on a real change,
 * raises PropertyChanging, assigns the field, then raises PropertyChanged with the property name.
 * A DataContext that tracks the object relies on that order to learn of edits, so writes made
 * straight to the backing fields are not seen as changes by SubmitChanges.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00042")]
	public class StoredEmailsReqs : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging raise, so no allocation happens per edit; listeners learn only that
		/// some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields are named in each column's Storage attribute, so LINQ to SQL writes them
		/// directly when it loads rows, and loading raises no change events.
		/// </summary>
		private string _eDM_User_ID;
		
		private string _ITEMNMBR;
		
		private string _VENDORID;
		
		private string _eDM_Requisition_ID;
		
		private short _DOCTYPE;
		
		private System.DateTime _DOCDATE;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private string _INTERID;
		
		private string _eDM_Email_Type;
		
		private int _DEX_ROW_ID;
		
    /// <summary>
    /// Leaves strings null, shorts 0 and DOCDATE at DateTime.MinValue, so callers must set every
    /// NOT NULL column before insert; DateTime.MinValue also lies below the range of the SQL
    /// datetime type.
    /// </summary>
    public StoredEmailsReqs()
    {
    }
    
		/// <summary>
		/// First of the six key members; Char(15) is fixed length, so SQL Server returns values
		/// right-padded with spaces to 15 characters, and comparisons with unpadded input must
		/// allow for that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_User_ID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_User_ID
		{
			get
			{
				return this._eDM_User_ID;
			}
			set
			{
				// String != compares by value, so assigning an equal string, or null over null,
				// raises no events and leaves the entity unmodified.
				if ((this._eDM_User_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_User_ID = value;
					this.SendPropertyChanged("eDM_User_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string ITEMNMBR
		{
			get
			{
				return this._ITEMNMBR;
			}
			set
			{
				if ((this._ITEMNMBR != value))
				{
					this.SendPropertyChanging();
					this._ITEMNMBR = value;
					this.SendPropertyChanged("ITEMNMBR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string VENDORID
		{
			get
			{
				return this._VENDORID;
			}
			set
			{
				if ((this._VENDORID != value))
				{
					this.SendPropertyChanging();
					this._VENDORID = value;
					this.SendPropertyChanged("VENDORID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="Char(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				if ((this._eDM_Requisition_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
				}
			}
		}
		
		/// <summary>
		/// DOCTYPE and eDM_List_Order are value-type key members whose default 0 is a legal value,
		/// so leaving them unset still yields a complete key.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCDATE", DbType="DateTime NOT NULL")]
		public System.DateTime DOCDATE
		{
			get
			{
				return this._DOCDATE;
			}
			set
			{
				if ((this._DOCDATE != value))
				{
					this.SendPropertyChanging();
					this._DOCDATE = value;
					this.SendPropertyChanged("DOCDATE");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="Char(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Email_Type", DbType="Char(13) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// AutoSync.Always makes LINQ to SQL read this IDENTITY value back after each insert and
		/// update, overwriting what the object held; it is not a key member, so rows are identified
		/// by the six key columns, not by this number.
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
		/// Raised before the field changes so a tracking DataContext can take a snapshot of the
		/// original values; virtual so derived classes can hook in.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call because each one carries the changed property's name,
		/// which must match the property exactly for binding listeners.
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
#pragma warning restore 1591
