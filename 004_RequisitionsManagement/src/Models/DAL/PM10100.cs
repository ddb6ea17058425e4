/*
 * Maps rows of the dbo.PM10100 table to objects for LINQ to SQL, with one property per column plus
 * a row identifier that the database generates. Each setter ignores a value equal to the current
 * one. Otherwise it raises PropertyChanging, stores the value in the backing field, then raises
 * PropertyChanged with the member name, so a change tracker sees the old value before it is
 * overwritten. The Column attributes point Storage at the private fields, so objects built from
 * query results get their fields filled directly and neither event fires. Five key columns
 * together identify a row, while DEX_ROW_ID is left to the database and read back.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The name includes the dbo schema, so the mapping resolves only against a table with exactly
    /// this name in that schema.
    /// </summary>
    [Table(Name = "dbo.PM10100")]
    public class PM10100 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// raise. Listeners therefore learn only that some member of this object is about to
        /// change, never which one, and no arguments are allocated per raise.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Each backing field is the Storage target named in its Column attribute. Renaming a field
        /// without updating that attribute string breaks the mapping.
        /// </summary>
        private string _VCHRNMBR;
        private int _DSTSQNUM;
        private short _CNTRLTYP;
        private decimal _CRDTAMNT;
        private decimal _DEBITAMT;
        private int _DSTINDX;
        private short _DISTTYPE;
        private byte _CHANGED;
        /// <summary>
        /// String fields start as null, although every string column is mapped NOT NULL with
        /// CanBeNull = false, so each one must be assigned before the object is inserted.
        /// </summary>
        private string _USERID;
        private short _PSTGSTUS;
        private string _VENDORID;
        private string _TRXSORCE;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue (year 1), which is below the earliest value
        /// the SQL Server DateTime type accepts (1753). An insert therefore fails unless every date
        /// property has been assigned.
        /// </summary>
        private DateTime _PSTGDATE;
        private string _INTERID;
        private string _CURNCYID;
        private short _CURRNIDX;
        private decimal _ORCRDAMT;
        private decimal _ORDBTAMT;
        private string _APTVCHNM;
        private short _APTODCTY;
        private short _SPCLDIST;
        private string _DistRef;
        private string _RATETPID;
        private string _EXGTBLID;
        private decimal _XCHGRATE;
        private DateTime _EXCHDATE;
        private DateTime _TIME1;
        private short _RTCLCMTD;
        private short _DECPLACS;
        private DateTime _EXPNDATE;
        private string _ICCURRID;
        private short _ICCURRIX;
        private decimal _DENXRATE;
        private short _MCTRXSTT;
        private string _CorrespondingUnit;
        /// <summary>
        /// Callers do not supply this value; the database fills it on insert, as the DEX_ROW_ID
        /// mapping declares.
        /// </summary>
        private int _DEX_ROW_ID;

        /// <summary>
        /// Raised before a mapped value is overwritten. LINQ to SQL listens to it so that it copies
        /// an entity's original values only when the entity is first modified, instead of keeping a
        /// copy of every loaded entity.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves every field at its type default: null strings, zero numbers and DateTime.MinValue
        /// dates. No events are raised, because no setter runs.
        /// </summary>
        public PM10100()
        {
        }

        /// <summary>
        /// First of the five IsPrimaryKey columns, with DSTSQNUM, CNTRLTYP, APTVCHNM and SPCLDIST.
        /// LINQ to SQL identifies and caches rows by all five together, so rows that agree on this
        /// value alone are still distinct. It also refuses to submit a change to a key member of an
        /// attached object.
        /// </summary>
        [Column(Storage = "_VCHRNMBR", DbType = "Char(21) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string VCHRNMBR
        {
            get { return _VCHRNMBR; }
            set
            {
                // Strings are compared by value with ordinal equality. Values read from this
                // Char(21) column come back space-padded to 21 characters, so assigning the same
                // text without the padding counts as a change and raises both events.
                if (_VCHRNMBR != value)
                {
                    // Raised before the assignment so that a tracker can still read the old value.
                    // Raising it after the store would leave change tracking without the original
                    // value.
                    SendPropertyChanging();
                    _VCHRNMBR = value;
                    // The name passed must match the property name exactly, because listeners
                    // match on it. A misspelling here silently stops updates for this member.
                    SendPropertyChanged("VCHRNMBR");
                }
            }
        }

        /// <summary>
        /// Zero is both a valid key value and what a new object holds until the property is set.
        /// Two new objects left at their defaults for all five key members would therefore have the
        /// same identity.
        /// </summary>
        [Column(Storage = "_DSTSQNUM", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int DSTSQNUM
        {
            get { return _DSTSQNUM; }
            set
            {
                if (_DSTSQNUM != value)
                {
                    SendPropertyChanging();
                    _DSTSQNUM = value;
                    SendPropertyChanged("DSTSQNUM");
                }
            }
        }

        /// <summary>
        /// A short covers SmallInt's full range of -32768 to 32767, so any value of this property
        /// fits the column.
        /// </summary>
        [Column(Storage = "_CNTRLTYP", DbType = "SmallInt NOT NULL", IsPrimaryKey = true)]
        public short CNTRLTYP
        {
            get { return _CNTRLTYP; }
            set
            {
                if (_CNTRLTYP != value)
                {
                    SendPropertyChanging();
                    _CNTRLTYP = value;
                    SendPropertyChanged("CNTRLTYP");
                }
            }
        }

        /// <summary>
        /// Decimal(19,5) allows at most fourteen digits before the point and five after it.
        /// Fractional digits past the fifth are not kept in the database, so a value read back can
        /// differ from the one assigned.
        /// </summary>
        [Column(Storage = "_CRDTAMNT", DbType = "Decimal(19,5) NOT NULL")]
        public decimal CRDTAMNT
        {
            get { return _CRDTAMNT; }
            set
            {
                if (_CRDTAMNT != value)
                {
                    SendPropertyChanging();
                    _CRDTAMNT = value;
                    SendPropertyChanged("CRDTAMNT");
                }
            }
        }

        [Column(Storage = "_DEBITAMT", DbType = "Decimal(19,5) NOT NULL")]
        public decimal DEBITAMT
        {
            get { return _DEBITAMT; }
            set
            {
                if (_DEBITAMT != value)
                {
                    SendPropertyChanging();
                    _DEBITAMT = value;
                    SendPropertyChanged("DEBITAMT");
                }
            }
        }

        [Column(Storage = "_DSTINDX", DbType = "Int NOT NULL")]
        public int DSTINDX
        {
            get { return _DSTINDX; }
            set
            {
                if (_DSTINDX != value)
                {
                    SendPropertyChanging();
                    _DSTINDX = value;
                    SendPropertyChanged("DSTINDX");
                }
            }
        }

        [Column(Storage = "_DISTTYPE", DbType = "SmallInt NOT NULL")]
        public short DISTTYPE
        {
            get { return _DISTTYPE; }
            set
            {
                if (_DISTTYPE != value)
                {
                    SendPropertyChanging();
                    _DISTTYPE = value;
                    SendPropertyChanged("DISTTYPE");
                }
            }
        }

        /// <summary>
        /// A byte maps to TinyInt, so both sides hold 0 to 255 and no conversion between them can
        /// overflow.
        /// </summary>
        [Column(Storage = "_CHANGED", DbType = "TinyInt NOT NULL")]
        public byte CHANGED
        {
            get { return _CHANGED; }
            set
            {
                if (_CHANGED != value)
                {
                    SendPropertyChanging();
                    _CHANGED = value;
                    SendPropertyChanged("CHANGED");
                }
            }
        }

        [Column(Storage = "_USERID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string USERID
        {
            get { return _USERID; }
            set
            {
                if (_USERID != value)
                {
                    SendPropertyChanging();
                    _USERID = value;
                    SendPropertyChanged("USERID");
                }
            }
        }

        [Column(Storage = "_PSTGSTUS", DbType = "SmallInt NOT NULL")]
        public short PSTGSTUS
        {
            get { return _PSTGSTUS; }
            set
            {
                if (_PSTGSTUS != value)
                {
                    SendPropertyChanging();
                    _PSTGSTUS = value;
                    SendPropertyChanged("PSTGSTUS");
                }
            }
        }

        [Column(Storage = "_VENDORID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string VENDORID
        {
            get { return _VENDORID; }
            set
            {
                if (_VENDORID != value)
                {
                    SendPropertyChanging();
                    _VENDORID = value;
                    SendPropertyChanged("VENDORID");
                }
            }
        }

        [Column(Storage = "_TRXSORCE", DbType = "Char(13) NOT NULL", CanBeNull = false)]
        public string TRXSORCE
        {
            get { return _TRXSORCE; }
            set
            {
                if (_TRXSORCE != value)
                {
                    SendPropertyChanging();
                    _TRXSORCE = value;
                    SendPropertyChanged("TRXSORCE");
                }
            }
        }

        [Column(Storage = "_PSTGDATE", DbType = "DateTime NOT NULL")]
        public DateTime PSTGDATE
        {
            get { return _PSTGDATE; }
            set
            {
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different DateTimeKind is treated as no change and raises nothing.
                if (_PSTGDATE != value)
                {
                    SendPropertyChanging();
                    _PSTGDATE = value;
                    SendPropertyChanged("PSTGDATE");
                }
            }
        }

        [Column(Storage = "_INTERID", DbType = "Char(5) NOT NULL", CanBeNull = false)]
        public string INTERID
        {
            get { return _INTERID; }
            set
            {
                if (_INTERID != value)
                {
                    SendPropertyChanging();
                    _INTERID = value;
                    SendPropertyChanged("INTERID");
                }
            }
        }

        [Column(Storage = "_CURNCYID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string CURNCYID
        {
            get { return _CURNCYID; }
            set
            {
                if (_CURNCYID != value)
                {
                    SendPropertyChanging();
                    _CURNCYID = value;
                    SendPropertyChanged("CURNCYID");
                }
            }
        }

        [Column(Storage = "_CURRNIDX", DbType = "SmallInt NOT NULL")]
        public short CURRNIDX
        {
            get { return _CURRNIDX; }
            set
            {
                if (_CURRNIDX != value)
                {
                    SendPropertyChanging();
                    _CURRNIDX = value;
                    SendPropertyChanged("CURRNIDX");
                }
            }
        }

        [Column(Storage = "_ORCRDAMT", DbType = "Decimal(19,5) NOT NULL")]
        public decimal ORCRDAMT
        {
            get { return _ORCRDAMT; }
            set
            {
                if (_ORCRDAMT != value)
                {
                    SendPropertyChanging();
                    _ORCRDAMT = value;
                    SendPropertyChanged("ORCRDAMT");
                }
            }
        }

        [Column(Storage = "_ORDBTAMT", DbType = "Decimal(19,5) NOT NULL")]
        public decimal ORDBTAMT
        {
            get { return _ORDBTAMT; }
            set
            {
                if (_ORDBTAMT != value)
                {
                    SendPropertyChanging();
                    _ORDBTAMT = value;
                    SendPropertyChanged("ORDBTAMT");
                }
            }
        }

        /// <summary>
        /// A further key member with the same Char(21) width and padding behaviour as VCHRNMBR. It
        /// identifies a row only together with the other four key columns.
        /// </summary>
        [Column(Storage = "_APTVCHNM", DbType = "Char(21) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string APTVCHNM
        {
            get { return _APTVCHNM; }
            set
            {
                if (_APTVCHNM != value)
                {
                    SendPropertyChanging();
                    _APTVCHNM = value;
                    SendPropertyChanged("APTVCHNM");
                }
            }
        }

        [Column(Storage = "_APTODCTY", DbType = "SmallInt NOT NULL")]
        public short APTODCTY
        {
            get { return _APTODCTY; }
            set
            {
                if (_APTODCTY != value)
                {
                    SendPropertyChanging();
                    _APTODCTY = value;
                    SendPropertyChanged("APTODCTY");
                }
            }
        }

        [Column(Storage = "_SPCLDIST", DbType = "SmallInt NOT NULL", IsPrimaryKey = true)]
        public short SPCLDIST
        {
            get { return _SPCLDIST; }
            set
            {
                if (_SPCLDIST != value)
                {
                    SendPropertyChanging();
                    _SPCLDIST = value;
                    SendPropertyChanged("SPCLDIST");
                }
            }
        }

        [Column(Storage = "_DistRef", DbType = "Char(31) NOT NULL", CanBeNull = false)]
        public string DistRef
        {
            get { return _DistRef; }
            set
            {
                if (_DistRef != value)
                {
                    SendPropertyChanging();
                    _DistRef = value;
                    SendPropertyChanged("DistRef");
                }
            }
        }

        [Column(Storage = "_RATETPID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string RATETPID
        {
            get { return _RATETPID; }
            set
            {
                if (_RATETPID != value)
                {
                    SendPropertyChanging();
                    _RATETPID = value;
                    SendPropertyChanged("RATETPID");
                }
            }
        }

        [Column(Storage = "_EXGTBLID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string EXGTBLID
        {
            get { return _EXGTBLID; }
            set
            {
                if (_EXGTBLID != value)
                {
                    SendPropertyChanging();
                    _EXGTBLID = value;
                    SendPropertyChanged("EXGTBLID");
                }
            }
        }

        /// <summary>
        /// Decimal(19,7) keeps two more fractional digits than the amount columns: up to twelve
        /// digits before the point and seven after it. DENXRATE uses the same precision.
        /// </summary>
        [Column(Storage = "_XCHGRATE", DbType = "Decimal(19,7) NOT NULL")]
        public decimal XCHGRATE
        {
            get { return _XCHGRATE; }
            set
            {
                if (_XCHGRATE != value)
                {
                    SendPropertyChanging();
                    _XCHGRATE = value;
                    SendPropertyChanged("XCHGRATE");
                }
            }
        }

        [Column(Storage = "_EXCHDATE", DbType = "DateTime NOT NULL")]
        public DateTime EXCHDATE
        {
            get { return _EXCHDATE; }
            set
            {
                if (_EXCHDATE != value)
                {
                    SendPropertyChanging();
                    _EXCHDATE = value;
                    SendPropertyChanged("EXCHDATE");
                }
            }
        }

        [Column(Storage = "_TIME1", DbType = "DateTime NOT NULL")]
        public DateTime TIME1
        {
            get { return _TIME1; }
            set
            {
                if (_TIME1 != value)
                {
                    SendPropertyChanging();
                    _TIME1 = value;
                    SendPropertyChanged("TIME1");
                }
            }
        }

        [Column(Storage = "_RTCLCMTD", DbType = "SmallInt NOT NULL")]
        public short RTCLCMTD
        {
            get { return _RTCLCMTD; }
            set
            {
                if (_RTCLCMTD != value)
                {
                    SendPropertyChanging();
                    _RTCLCMTD = value;
                    SendPropertyChanged("RTCLCMTD");
                }
            }
        }

        [Column(Storage = "_DECPLACS", DbType = "SmallInt NOT NULL")]
        public short DECPLACS
        {
            get { return _DECPLACS; }
            set
            {
                if (_DECPLACS != value)
                {
                    SendPropertyChanging();
                    _DECPLACS = value;
                    SendPropertyChanged("DECPLACS");
                }
            }
        }

        [Column(Storage = "_EXPNDATE", DbType = "DateTime NOT NULL")]
        public DateTime EXPNDATE
        {
            get { return _EXPNDATE; }
            set
            {
                if (_EXPNDATE != value)
                {
                    SendPropertyChanging();
                    _EXPNDATE = value;
                    SendPropertyChanged("EXPNDATE");
                }
            }
        }

        [Column(Storage = "_ICCURRID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string ICCURRID
        {
            get { return _ICCURRID; }
            set
            {
                if (_ICCURRID != value)
                {
                    SendPropertyChanging();
                    _ICCURRID = value;
                    SendPropertyChanged("ICCURRID");
                }
            }
        }

        [Column(Storage = "_ICCURRIX", DbType = "SmallInt NOT NULL")]
        public short ICCURRIX
        {
            get { return _ICCURRIX; }
            set
            {
                if (_ICCURRIX != value)
                {
                    SendPropertyChanging();
                    _ICCURRIX = value;
                    SendPropertyChanged("ICCURRIX");
                }
            }
        }

        [Column(Storage = "_DENXRATE", DbType = "Decimal(19,7) NOT NULL")]
        public decimal DENXRATE
        {
            get { return _DENXRATE; }
            set
            {
                if (_DENXRATE != value)
                {
                    SendPropertyChanging();
                    _DENXRATE = value;
                    SendPropertyChanged("DENXRATE");
                }
            }
        }

        [Column(Storage = "_MCTRXSTT", DbType = "SmallInt NOT NULL")]
        public short MCTRXSTT
        {
            get { return _MCTRXSTT; }
            set
            {
                if (_MCTRXSTT != value)
                {
                    SendPropertyChanging();
                    _MCTRXSTT = value;
                    SendPropertyChanged("MCTRXSTT");
                }
            }
        }

        [Column(Storage = "_CorrespondingUnit", DbType = "Char(5) NOT NULL", CanBeNull = false)]
        public string CorrespondingUnit
        {
            get { return _CorrespondingUnit; }
            set
            {
                if (_CorrespondingUnit != value)
                {
                    SendPropertyChanging();
                    _CorrespondingUnit = value;
                    SendPropertyChanged("CorrespondingUnit");
                }
            }
        }

        /// <summary>
        /// With IsDbGenerated on an IDENTITY column, LINQ to SQL leaves this column out of the
        /// INSERT. AutoSync.Always makes it read the database's value back into this object after
        /// each insert and update. This column is not a key member, so a row's identity rests only
        /// on the five key columns.
        /// </summary>
        [Column(Storage = "_DEX_ROW_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int DEX_ROW_ID
        {
            get { return _DEX_ROW_ID; }
            set
            {
                // Setting this property by hand changes only the in-memory copy, because the
                // generated value is left to the database and is synchronised back after
                // submitting.
                if (_DEX_ROW_ID != value)
                {
                    SendPropertyChanging();
                    _DEX_ROW_ID = value;
                    SendPropertyChanged("DEX_ROW_ID");
                }
            }
        }

        /// <summary>
        /// Virtual, so a subclass can act before a change. With no subscribers it does nothing, so
        /// an object used outside a DataContext costs only the null check.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the shared changing arguments, new arguments are allocated on every raise,
        /// because each one carries the specific member name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
