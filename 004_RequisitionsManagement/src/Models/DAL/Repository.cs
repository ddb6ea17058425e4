/*
 * Maps four SQL Server tables to LINQ to SQL entity classes through attributes: dbo.eDM40004,
 * dbo.SY01200, dbo.eDM_PPV_Calc and dbo.eDM0003. The Storage names in the Column attributes let
 * LINQ to SQL write the backing fields directly when it loads rows, so loading a row never runs a
 * setter or raises an event. eDM40004, SY01200 and eDM0003 implement INotifyPropertyChanging and
 * INotifyPropertyChanged. In those three classes, every setter that receives a different value
 * raises PropertyChanging, stores the value, then raises PropertyChanged, which lets an attached
 * DataContext record the original state before the change. RcptMatching has no key and no
 * notifications, so it can only be read through a DataContext.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
namespace RequisitionsManagement.Models.DAL
{
	/// <summary>
	/// Maps to dbo.eDM40004 with USERID as the only key column, so a DataContext holds at most one
	/// tracked instance per USERID value.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM40004")]
	public class eDM40004 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// LINQ to SQL's change tracker only needs to know that the object is about to change, not
		/// which property, so one shared instance with an empty name is reused for every
		/// PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private string _eDM_Approver;
		
		private System.DateTime _USERDATE;
		
		private int _DEX_ROW_ID;

		#region Constructor
		
		public eDM40004() 
		{
		}

		#endregion

		#region Table
		
		#region Columns
		/// <summary>
		/// Char(15) is fixed-length, so SQL Server pads stored values with spaces to 15 characters.
		/// The setter compares with ordinal string inequality, so assigning "ABC" to an entity
		/// loaded as "ABC" plus twelve spaces still counts as a change and raises both events.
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
				// Assigning an equal value raises no events, so the change tracker records no
				// modification for it. Changing has to fire before the assignment so the tracker
				// can copy the old values first.
				if ((this._USERID != value))
				{
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		/// <summary>
		/// CanBeNull=false and NOT NULL mean a null here is not caught by the setter and only fails
		/// when the row is submitted to the database.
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
					this.SendPropertyChanging();
					this._eDM_Approver = value;
					this.SendPropertyChanged("eDM_Approver");
				}
			}
		}
		/// <summary>
		/// USERDATE is a non-nullable DateTime whose default is DateTime.MinValue, year 1. SQL
		/// datetime starts in 1753, so inserting a new entity without setting USERDATE fails with a
		/// SqlDateTime overflow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDATE", DbType="DateTime NOT NULL")]
		public System.DateTime USERDATE
		{
			get
			{
				return this._USERDATE;
			}
			set
			{
				if ((this._USERDATE != value))
				{
					this.SendPropertyChanging();
					this._USERDATE = value;
					this.SendPropertyChanged("USERDATE");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated leaves this column out of INSERT statements, so any value set in code
		/// before an insert is ignored. AutoSync.Always reads the identity back into _DEX_ROW_ID
		/// after each insert and update. It is not part of the key.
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
		#endregion
		#endregion
		
		/// <summary>
		/// The DataContext subscribes to this while it tracks the entity; an entity that isn't
		/// attached may have no subscribers.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips raising when nothing is subscribed, for example on an entity that
		/// was built in code and never attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this allocates new arguments on each call because they carry
		/// the property name that was passed in.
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
namespace RequisitionsManagement.Models.DAL
{
	/// <summary>
	/// Maps to dbo.SY01200 with a composite key of Master_Type, Master_ID and ADRSCODE: all three
	/// must match to identify a row. No column is marked as a version, so on update LINQ to SQL
	/// checks every mapped column not set to UpdateCheck.Never in the WHERE clause.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SY01200")]
	public class SY01200 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Same shared empty-name arguments as the other notifying entities, reused for every
		/// property in this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Master_Type;
		
		private string _Master_ID;
		
		private string _ADRSCODE;
		
		private string _INET1;
		
		private string _INET2;
		
		private string _INET3;
		
		private string _INET4;
		
		private string _INET5;
		
		private string _INET6;
		
		private string _INET7;
		
		private string _INET8;
		
		private string _Messenger_Address;
		
		/// <summary>
		/// DEX_ROW_TS is not marked IsDbGenerated, so LINQ to SQL sends the property's value on
		/// insert. Left unset, it is DateTime.MinValue, which is below the SQL datetime range.
		/// </summary>
		private System.DateTime _DEX_ROW_TS;
		
		private int _DEX_ROW_ID;
		
		private string _INETINFO;
		
		private string _EmailToAddress;
		
		private string _EmailCcAddress;

        private string _EmailBccAddress;

		#region Constructor
		
		public SY01200() 
		{
		}

		#endregion

		#region Table
		
		#region Columns
		/// <summary>
		/// First of the three key parts. Changing any key part on an attached entity changes its
		/// identity, and LINQ to SQL does not allow that on an entity it already tracks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Master_Type", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Master_Type
		{
			get
			{
				return this._Master_Type;
			}
			set
			{
				if ((this._Master_Type != value))
				{
					this.SendPropertyChanging();
					this._Master_Type = value;
					this.SendPropertyChanged("Master_Type");
				}
			}
		}

		
		/// <summary>
		/// Second key part; Char(31) padding applies as it does for the other fixed-length key
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Master_ID", DbType="Char(31) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Master_ID
		{
			get
			{
				return this._Master_ID;
			}
			set
			{
				if ((this._Master_ID != value))
				{
					this.SendPropertyChanging();
					this._Master_ID = value;
					this.SendPropertyChanged("Master_ID");
				}
			}
		}

		
		/// <summary>
		/// Third key part, Char(15).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADRSCODE", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		/// INET1 through INET8 share the same shape: Char(201) NOT NULL, padded to 201 characters
		/// when stored, and rejected at submit time if null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET1", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET1
		{
			get
			{
				return this._INET1;
			}
			set
			{
				if ((this._INET1 != value))
				{
					this.SendPropertyChanging();
					this._INET1 = value;
					this.SendPropertyChanged("INET1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET2", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET2
		{
			get
			{
				return this._INET2;
			}
			set
			{
				if ((this._INET2 != value))
				{
					this.SendPropertyChanging();
					this._INET2 = value;
					this.SendPropertyChanged("INET2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET3", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET3
		{
			get
			{
				return this._INET3;
			}
			set
			{
				if ((this._INET3 != value))
				{
					this.SendPropertyChanging();
					this._INET3 = value;
					this.SendPropertyChanged("INET3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET4", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET4
		{
			get
			{
				return this._INET4;
			}
			set
			{
				if ((this._INET4 != value))
				{
					this.SendPropertyChanging();
					this._INET4 = value;
					this.SendPropertyChanged("INET4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET5", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET5
		{
			get
			{
				return this._INET5;
			}
			set
			{
				if ((this._INET5 != value))
				{
					this.SendPropertyChanging();
					this._INET5 = value;
					this.SendPropertyChanged("INET5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET6", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET6
		{
			get
			{
				return this._INET6;
			}
			set
			{
				if ((this._INET6 != value))
				{
					this.SendPropertyChanging();
					this._INET6 = value;
					this.SendPropertyChanged("INET6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET7", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET7
		{
			get
			{
				return this._INET7;
			}
			set
			{
				if ((this._INET7 != value))
				{
					this.SendPropertyChanging();
					this._INET7 = value;
					this.SendPropertyChanged("INET7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INET8", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string INET8
		{
			get
			{
				return this._INET8;
			}
			set
			{
				if ((this._INET8 != value))
				{
					this.SendPropertyChanging();
					this._INET8 = value;
					this.SendPropertyChanged("INET8");
				}
			}
		}
		
		/// <summary>
		/// Has the same Char(201) NOT NULL mapping as the INET columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Messenger_Address", DbType="Char(201) NOT NULL", CanBeNull=false)]
		public string Messenger_Address
		{
			get
			{
				return this._Messenger_Address;
			}
			set
			{
				if ((this._Messenger_Address != value))
				{
					this.SendPropertyChanging();
					this._Messenger_Address = value;
					this.SendPropertyChanged("Messenger_Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_TS", DbType="DateTime NOT NULL")]
		public System.DateTime DEX_ROW_TS
		{
			get
			{
				return this._DEX_ROW_TS;
			}
			set
			{
				if ((this._DEX_ROW_TS != value))
				{
					this.SendPropertyChanging();
					this._DEX_ROW_TS = value;
					this.SendPropertyChanged("DEX_ROW_TS");
				}
			}
		}
		
		/// <summary>
		/// Database-generated identity, filled after insert by AutoSync.Always as in eDM40004; it
		/// is not part of this table's key.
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
		
		/// <summary>
		/// The text type cannot be compared with = in SQL Server, so UpdateCheck.Never keeps this
		/// column out of the optimistic-concurrency WHERE clause. Someone else's change to it won't
		/// cause a ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INETINFO", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string INETINFO
		{
			get
			{
				return this._INETINFO;
			}
			set
			{
				if ((this._INETINFO != value))
				{
					this.SendPropertyChanging();
					this._INETINFO = value;
					this.SendPropertyChanged("INETINFO");
				}
			}
		}
		
		/// <summary>
		/// Also text and excluded from concurrency checks, so a concurrent edit to this column
		/// alone is silently overwritten on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailToAddress", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string EmailToAddress
		{
			get
			{
				return this._EmailToAddress;
			}
			set
			{
				if ((this._EmailToAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailToAddress = value;
					this.SendPropertyChanged("EmailToAddress");
				}
			}
		}
		
		/// <summary>
		/// Text column excluded from conflict detection, like the other text columns in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailCcAddress", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string EmailCcAddress
		{
			get
			{
				return this._EmailCcAddress;
			}
			set
			{
				if ((this._EmailCcAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailCcAddress = value;
					this.SendPropertyChanged("EmailCcAddress");
				}
			}
		}
		
		/// <summary>
		/// Last text column, with the same UpdateCheck.Never reasoning.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailBccAddress", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string EmailBccAddress
		{
			get
			{
				return this._EmailBccAddress;
			}
			set
			{
				if ((this._EmailBccAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailBccAddress = value;
					this.SendPropertyChanged("EmailBccAddress");
				}
			}
		}
		#endregion
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every store in this class's setters, with the shared arguments.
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
namespace RequisitionsManagement.Models.DAL
{
	/// <summary>
	/// The class name differs from the table it maps, dbo.eDM_PPV_Calc. No column is marked
	/// IsPrimaryKey, so LINQ to SQL can query these rows but throws on insert, update or delete
	/// through the table. There are also no change notifications.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_PPV_Calc")]
	public class RcptMatching
	{
		
		private string _POPRCTNM;
		
		private int _RCPTLNNM;
		
		private string _PONUMBER;
		
		private int _POLNENUM;
		
		private decimal _Match;
		
		private int _MQ;
		
		private decimal _ORCPTCOST;
		
		private System.Nullable<decimal> _UNITCOST;
		
		private System.Nullable<decimal> _POPPV;
		
		private System.Nullable<decimal> _POPPV_;
		
		private int _Shipment;

		#region Constructor
		
		public RcptMatching() 
		{
		}

		#endregion

		#region Table
		
		#region Columns
		/// <summary>
		/// Setters here only assign, because no tracker listens to this class. Comparing first just
		/// avoids a redundant store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POPRCTNM", DbType="Char(17) NOT NULL", CanBeNull=false)]
		public string POPRCTNM
		{
			get
			{
				return this._POPRCTNM;
			}
			set
			{
				if ((this._POPRCTNM != value))
				{
					this._POPRCTNM = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable int; a NULL from the source would fail materialization, but the column is
		/// declared NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RCPTLNNM", DbType="Int NOT NULL")]
		public int RCPTLNNM
		{
			get
			{
				return this._RCPTLNNM;
			}
			set
			{
				if ((this._RCPTLNNM != value))
				{
					this._RCPTLNNM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONUMBER", DbType="Char(17) NOT NULL", CanBeNull=false)]
		public string PONUMBER
		{
			get
			{
				return this._PONUMBER;
			}
			set
			{
				if ((this._PONUMBER != value))
				{
					this._PONUMBER = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POLNENUM", DbType="Int NOT NULL")]
		public int POLNENUM
		{
			get
			{
				return this._POLNENUM;
			}
			set
			{
				if ((this._POLNENUM != value))
				{
					this._POLNENUM = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(38,5) allows up to 33 integer digits, while System.Decimal holds about 28 to 29
		/// significant digits in total. A stored value beyond decimal's range throws an
		/// OverflowException when read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Match", DbType="Decimal(38,5) NOT NULL")]
		public decimal Match
		{
			get
			{
				return this._Match;
			}
			set
			{
				if ((this._Match != value))
				{
					this._Match = value;
				}
			}
		}
		
		/// <summary>
		/// Plain int column with no nullability.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQ", DbType="Int NOT NULL")]
		public int MQ
		{
			get
			{
				return this._MQ;
			}
			set
			{
				if ((this._MQ != value))
				{
					this._MQ = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable decimal, unlike UNITCOST and the POPPV columns below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORCPTCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORCPTCOST
		{
			get
			{
				return this._ORCPTCOST;
			}
			set
			{
				if ((this._ORCPTCOST != value))
				{
					this._ORCPTCOST = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;decimal&gt; because the column allows NULL, and a NULL in the row loads as
		/// null rather than zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITCOST", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> UNITCOST
		{
			get
			{
				return this._UNITCOST;
			}
			set
			{
				if ((this._UNITCOST != value))
				{
					this._UNITCOST = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(20,5); null when the row holds NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POPPV", DbType="Decimal(20,5)")]
		public System.Nullable<decimal> POPPV
		{
			get
			{
				return this._POPPV;
			}
			set
			{
				if ((this._POPPV != value))
				{
					this._POPPV = value;
				}
			}
		}
		
		/// <summary>
		/// The database column name contains a percent sign, so Name gives it bracket-quoted for
		/// the generated SQL. The property uses a trailing underscore instead, and queries must use
		/// POPPV_.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[POPPV%]", Storage="_POPPV_", DbType="Decimal(38,14)")]
		public System.Nullable<decimal> POPPV_
		{
			get
			{
				return this._POPPV_;
			}
			set
			{
				if ((this._POPPV_ != value))
				{
					this._POPPV_ = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable int, loaded through _Shipment like the other columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipment", DbType="Int NOT NULL")]
		public int Shipment
		{
			get
			{
				return this._Shipment;
			}
			set
			{
				if ((this._Shipment != value))
				{
					this._Shipment = value;
				}
			}
		}
		#endregion
		#endregion
	}
}

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Maps to dbo.eDM0003 with eDM_List_ID as the only key column; it follows the same
    /// notify-before-and-after setter pattern as eDM40004.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.eDM0003")]
    public class eDM0003 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused for every PropertyChanging raise in this class, because the tracker ignores the
        /// property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _eDM_List_ID;

        private string _DSCRIPTN;

        private string _eDM_Requirements_List_ID;

        private short _eDM_List_Type;

        private int _DEX_ROW_ID;

        #region Constructor

        public eDM0003()
        {
        }

        #endregion

        #region Table

        #region Columns

        /// <summary>
        /// Char(15) key column; trailing-space padding on read affects the ordinal comparison in
        /// the setter as described for USERID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_List_ID", DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DSCRIPTN", DbType = "Char(31) NOT NULL", CanBeNull = false)]
        public string DSCRIPTN
        {
            get
            {
                return this._DSCRIPTN;
            }
            set
            {
                if ((this._DSCRIPTN != value))
                {
                    this.SendPropertyChanging();
                    this._DSCRIPTN = value;
                    this.SendPropertyChanged("DSCRIPTN");
                }
            }
        }

        /// <summary>
        /// Another Char(15) NOT NULL column, not part of the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Requirements_List_ID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string eDM_Requirements_List_ID
        {
            get
            {
                return this._eDM_Requirements_List_ID;
            }
            set
            {
                if ((this._eDM_Requirements_List_ID != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Requirements_List_ID = value;
                    this.SendPropertyChanged("eDM_Requirements_List_ID");
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short, so values must stay within -32768 to 32767 to round-trip.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_List_Type", DbType = "SmallInt NOT NULL")]
        public short eDM_List_Type
        {
            get
            {
                return this._eDM_List_Type;
            }
            set
            {
                if ((this._eDM_List_Type != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_List_Type = value;
                    this.SendPropertyChanged("eDM_List_Type");
                }
            }
        }

        /// <summary>
        /// Identity column excluded from INSERT and refreshed by AutoSync.Always after inserts and
        /// updates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEX_ROW_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
        #endregion
        #endregion

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same null-checked raise with the shared empty-name arguments as in the other notifying
        /// classes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates one PropertyChangedEventArgs per call, carrying the name passed in by the
        /// setter.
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
