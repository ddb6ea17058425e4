/*
 * Maps one row of the dbo.eDM00140 table to a LINQ to SQL entity whose properties mirror its
 * columns, with four of them (VCHRNMBR, DOCTYPE, SERIES and DSTSQNUM) forming a composite primary
 * key. Every setter follows the same path: it returns early when the new value equals the stored
 * one, otherwise it raises PropertyChanging, writes the backing field and then raises
 * PropertyChanged with the property's name. A DataContext that tracks the entity relies on that
 * order, since the changing notice must arrive while the old value is still in the field.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Each ColumnAttribute below names its backing field through Storage, so LINQ to SQL fills and
	/// reads the private fields directly when materializing rows, bypassing the setters and their
	/// notifications.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00140")]
	public class eDM00140 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// notification, so listeners learn that the entity is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _VCHRNMBR;
		
		private short _DOCTYPE;
		
		private short _SERIES;
		
		private int _DSTINDX;
		
		private int _DSTSQNUM;
		
		private decimal _CRDTAMNT;
		
		private decimal _DEBITAMT;
		
		private decimal _ORCRDAMT;
		
		private decimal _ORDBTAMT;
		
		private int _ACTINDX;
		
		private short _CURRNIDX;
		
		private string _INTERID;
		
		private string _CRNCYSYM;
		
		private short _CNTRLTYP;
		
		private string _APTVCHNM;
		
		private short _SPCLDIST;
		
		private int _OrigSeqNum;
		
		private decimal _XCHGRATE;
		
		private short _RTCLCMTD;
		
		private short _DISTTYPE;
		
		private string _DistRef;
		
		private int _DEX_ROW_ID;
		
		public eDM00140()
		{
		}
		
		/// <summary>
		/// First part of the composite key; it is a fixed-width Char(21) column, so SQL Server
		/// returns stored values right-padded with spaces to 21 characters, and CanBeNull=false
		/// tells LINQ to SQL the column holds no nulls.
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
				// Skips both notifications when the value is unchanged; for strings the !=
				// operator compares contents, so assigning an equal but distinct string instance
				// is also a no-op.
				if ((this._VCHRNMBR != value))
				{
					// Raised before the field is written so a change tracker can still capture the
					// original value; moving it after the assignment would record the new value as
					// the original.
					this.SendPropertyChanging();
					this._VCHRNMBR = value;
					// The name passed must match the property name exactly, because listeners
					// identify the changed member by this string.
					this.SendPropertyChanged("VCHRNMBR");
				}
			}
		}
		
		/// <summary>
		/// Second key part; together with VCHRNMBR, SERIES and DSTSQNUM it identifies a row, and
		/// LINQ to SQL does not accept changes to key members of an entity already tracked by a
		/// DataContext.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// Unlike DSTSQNUM below, this integer column is not part of the key and can be updated
		/// like any ordinary column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSTINDX", DbType="Int NOT NULL")]
		public int DSTINDX
		{
			get
			{
				return this._DSTINDX;
			}
			set
			{
				if ((this._DSTINDX != value))
				{
					this.SendPropertyChanging();
					this._DSTINDX = value;
					this.SendPropertyChanged("DSTINDX");
				}
			}
		}
		
		/// <summary>
		/// Fourth key part; rows sharing the same VCHRNMBR, DOCTYPE and SERIES are told apart only
		/// by this sequence number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSTSQNUM", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DSTSQNUM
		{
			get
			{
				return this._DSTSQNUM;
			}
			set
			{
				if ((this._DSTSQNUM != value))
				{
					this.SendPropertyChanging();
					this._DSTSQNUM = value;
					this.SendPropertyChanged("DSTSQNUM");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) holds at most five fractional digits, so a value such as 1.234567 does not
		/// keep its full scale once stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRDTAMNT", DbType="Decimal(19,5) NOT NULL")]
		public decimal CRDTAMNT
		{
			get
			{
				return this._CRDTAMNT;
			}
			set
			{
				if ((this._CRDTAMNT != value))
				{
					this.SendPropertyChanging();
					this._CRDTAMNT = value;
					this.SendPropertyChanged("CRDTAMNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEBITAMT", DbType="Decimal(19,5) NOT NULL")]
		public decimal DEBITAMT
		{
			get
			{
				return this._DEBITAMT;
			}
			set
			{
				if ((this._DEBITAMT != value))
				{
					this.SendPropertyChanging();
					this._DEBITAMT = value;
					this.SendPropertyChanged("DEBITAMT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORCRDAMT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORCRDAMT
		{
			get
			{
				return this._ORCRDAMT;
			}
			set
			{
				if ((this._ORCRDAMT != value))
				{
					this.SendPropertyChanging();
					this._ORCRDAMT = value;
					this.SendPropertyChanged("ORCRDAMT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDBTAMT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORDBTAMT
		{
			get
			{
				return this._ORDBTAMT;
			}
			set
			{
				if ((this._ORDBTAMT != value))
				{
					this.SendPropertyChanging();
					this._ORDBTAMT = value;
					this.SendPropertyChanged("ORDBTAMT");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURRNIDX", DbType="SmallInt NOT NULL")]
		public short CURRNIDX
		{
			get
			{
				return this._CURRNIDX;
			}
			set
			{
				if ((this._CURRNIDX != value))
				{
					this.SendPropertyChanging();
					this._CURRNIDX = value;
					this.SendPropertyChanged("CURRNIDX");
				}
			}
		}
		
		/// <summary>
		/// Char(5) fixed-width column; like the other Char columns it comes back space-padded, so a
		/// stored "AB" reads as "AB" followed by three spaces.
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
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNCYSYM", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string CRNCYSYM
		{
			get
			{
				return this._CRNCYSYM;
			}
			set
			{
				if ((this._CRNCYSYM != value))
				{
					this.SendPropertyChanging();
					this._CRNCYSYM = value;
					this.SendPropertyChanged("CRNCYSYM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNTRLTYP", DbType="SmallInt NOT NULL")]
		public short CNTRLTYP
		{
			get
			{
				return this._CNTRLTYP;
			}
			set
			{
				if ((this._CNTRLTYP != value))
				{
					this.SendPropertyChanging();
					this._CNTRLTYP = value;
					this.SendPropertyChanged("CNTRLTYP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTVCHNM", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string APTVCHNM
		{
			get
			{
				return this._APTVCHNM;
			}
			set
			{
				if ((this._APTVCHNM != value))
				{
					this.SendPropertyChanging();
					this._APTVCHNM = value;
					this.SendPropertyChanged("APTVCHNM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPCLDIST", DbType="SmallInt NOT NULL")]
		public short SPCLDIST
		{
			get
			{
				return this._SPCLDIST;
			}
			set
			{
				if ((this._SPCLDIST != value))
				{
					this.SendPropertyChanging();
					this._SPCLDIST = value;
					this.SendPropertyChanged("SPCLDIST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrigSeqNum", DbType="Int NOT NULL")]
		public int OrigSeqNum
		{
			get
			{
				return this._OrigSeqNum;
			}
			set
			{
				if ((this._OrigSeqNum != value))
				{
					this.SendPropertyChanging();
					this._OrigSeqNum = value;
					this.SendPropertyChanged("OrigSeqNum");
				}
			}
		}
		
		/// <summary>
		/// Uses scale 7 rather than the amounts' scale 5, so a value like 1.2345678 keeps all seven
		/// fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,7) NOT NULL")]
		public decimal XCHGRATE
		{
			get
			{
				return this._XCHGRATE;
			}
			set
			{
				if ((this._XCHGRATE != value))
				{
					this.SendPropertyChanging();
					this._XCHGRATE = value;
					this.SendPropertyChanged("XCHGRATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RTCLCMTD", DbType="SmallInt NOT NULL")]
		public short RTCLCMTD
		{
			get
			{
				return this._RTCLCMTD;
			}
			set
			{
				if ((this._RTCLCMTD != value))
				{
					this.SendPropertyChanging();
					this._RTCLCMTD = value;
					this.SendPropertyChanged("RTCLCMTD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DISTTYPE", DbType="SmallInt NOT NULL")]
		public short DISTTYPE
		{
			get
			{
				return this._DISTTYPE;
			}
			set
			{
				if ((this._DISTTYPE != value))
				{
					this.SendPropertyChanging();
					this._DISTTYPE = value;
					this.SendPropertyChanged("DISTTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistRef", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string DistRef
		{
			get
			{
				return this._DistRef;
			}
			set
			{
				if ((this._DistRef != value))
				{
					this.SendPropertyChanging();
					this._DistRef = value;
					this.SendPropertyChanged("DistRef");
				}
			}
		}
		
		/// <summary>
		/// Identity column filled by the database: IsDbGenerated leaves it out of the INSERT, and
		/// AutoSync.Always reads it back into the field after both inserts and updates, so any
		/// value set here before an insert is replaced.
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
		/// Called by every setter before it writes; does nothing when no handler is attached,
		/// otherwise sends the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments carrying the given name on each call, and like
		/// SendPropertyChanging is virtual so a subclass can add work around the notifications.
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
