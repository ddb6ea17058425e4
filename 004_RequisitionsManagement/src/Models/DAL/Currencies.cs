/*
 * Maps each row of the dbo.MC40200 table to a LINQ to SQL entity with one property per column. The
 * properties have no explicit column names, so each one binds to the column of the same name.
 * Every setter follows the same pattern: it ignores a value equal to the current one, announces
 * the coming change, stores the value in the backing field and then reports the change by property
 * name. A DataContext tracks edits through these two events and writes them back on SubmitChanges,
 * keyed by CURNCYID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The table name links the class to its database table, and LINQ to SQL builds its SELECT,
    /// UPDATE and INSERT statements against it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.MC40200")]
    public class Currencies : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is reused for every PropertyChanging event, so no object is
        /// allocated per set; its empty name means listeners learn only that some property is about
        /// to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Each backing field is named in a ColumnAttribute Storage setting, so LINQ to SQL writes
        /// into it directly when it loads a row and raises no change events while doing so.
        /// </summary>
        private string _CURNCYID;

        private short _CURRNIDX;

        private decimal _NOTEINDX;

        private string _CRNCYDSC;

        private string _CRNCYSYM;

        private short _CNYSYMAR_1;

        private short _CNYSYMAR_2;

        private short _CNYSYMAR_3;

        private short _CYSYMPLC;

        private byte _INCLSPAC;

        private short _NEGSYMBL;

        private short _NGSMAMPC;

        private short _NEGSMPLC;

        private short _DECSYMBL;

        private short _DECPLCUR;

        private short _THOUSSYM;

        private string _CURTEXT_1;

        private string _CURTEXT_2;

        private string _CURTEXT_3;

        private string _ISOCURRC;

        private short _CURLNGID;

        /// <summary>
        /// DateTime defaults to DateTime.MinValue, which lies below the earliest value a SQL Server
        /// datetime column accepts (1753-01-01), so an insert fails unless this is set first.
        /// </summary>
        private System.DateTime _DEX_ROW_TS;

        /// <summary>
        /// The database fills this field on insert, through the IDENTITY column mapped below.
        /// </summary>
        private int _DEX_ROW_ID;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create an instance for each row
        /// it reads; all fields keep their default values until the row data is copied in.
        /// </summary>
        public Currencies()
        {
        }

        /// <summary>
        /// As the sole primary key, this value identifies the row in the DataContext identity cache
        /// and in the WHERE clause of generated UPDATE and DELETE statements. Char(15) is
        /// fixed-length, so a value read back from SQL Server comes padded with trailing spaces to
        /// 15 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURNCYID", DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string CURNCYID
        {
            get
            {
                return this._CURNCYID;
            }
            set
            {
                // Assigning the current value again raises no events, so the DataContext does not
                // mark the entity as modified.
                if ((this._CURNCYID != value))
                {
                    // The "changing" notice has to come before the assignment, because the change
                    // tracker reacts to it by copying the entity's original values. If the order
                    // were reversed, the new value would be recorded as the original and the edit
                    // would be lost.
                    this.SendPropertyChanging();
                    this._CURNCYID = value;
                    // The literal must match the property name exactly, or listeners bound by name
                    // never see the update.
                    this.SendPropertyChanged("CURNCYID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURRNIDX", DbType = "SmallInt NOT NULL")]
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
        /// Decimal(19,5) stores at most 14 digits before the point and 5 after it. A C# decimal
        /// with more precision is rounded or rejected by the server when it is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NOTEINDX", DbType = "Decimal(19,5) NOT NULL")]
        public decimal NOTEINDX
        {
            get
            {
                return this._NOTEINDX;
            }
            set
            {
                if ((this._NOTEINDX != value))
                {
                    this.SendPropertyChanging();
                    this._NOTEINDX = value;
                    this.SendPropertyChanged("NOTEINDX");
                }
            }
        }

        /// <summary>
        /// Fixed-length Char columns come back space-padded, so "Euro" in a Char(31) column reads
        /// as "Euro" followed by 27 spaces. The setter's ordinal comparison treats the padded and
        /// trimmed forms as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRNCYDSC", DbType = "Char(31) NOT NULL", CanBeNull = false)]
        public string CRNCYDSC
        {
            get
            {
                return this._CRNCYDSC;
            }
            set
            {
                if ((this._CRNCYDSC != value))
                {
                    this.SendPropertyChanging();
                    this._CRNCYDSC = value;
                    this.SendPropertyChanged("CRNCYDSC");
                }
            }
        }

        /// <summary>
        /// Char(3) holds exactly three characters; a shorter value is padded on the server, and a
        /// longer one does not fit the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRNCYSYM", DbType = "Char(3) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// SmallInt maps to short, so only values from -32768 to 32767 can be stored here and in
        /// the other SmallInt columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CNYSYMAR_1", DbType = "SmallInt NOT NULL")]
        public short CNYSYMAR_1
        {
            get
            {
                return this._CNYSYMAR_1;
            }
            set
            {
                if ((this._CNYSYMAR_1 != value))
                {
                    this.SendPropertyChanging();
                    this._CNYSYMAR_1 = value;
                    this.SendPropertyChanged("CNYSYMAR_1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CNYSYMAR_2", DbType = "SmallInt NOT NULL")]
        public short CNYSYMAR_2
        {
            get
            {
                return this._CNYSYMAR_2;
            }
            set
            {
                if ((this._CNYSYMAR_2 != value))
                {
                    this.SendPropertyChanging();
                    this._CNYSYMAR_2 = value;
                    this.SendPropertyChanged("CNYSYMAR_2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CNYSYMAR_3", DbType = "SmallInt NOT NULL")]
        public short CNYSYMAR_3
        {
            get
            {
                return this._CNYSYMAR_3;
            }
            set
            {
                if ((this._CNYSYMAR_3 != value))
                {
                    this.SendPropertyChanging();
                    this._CNYSYMAR_3 = value;
                    this.SendPropertyChanged("CNYSYMAR_3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CYSYMPLC", DbType = "SmallInt NOT NULL")]
        public short CYSYMPLC
        {
            get
            {
                return this._CYSYMPLC;
            }
            set
            {
                if ((this._CYSYMPLC != value))
                {
                    this.SendPropertyChanging();
                    this._CYSYMPLC = value;
                    this.SendPropertyChanged("CYSYMPLC");
                }
            }
        }

        /// <summary>
        /// TinyInt maps to byte, giving a range of 0 to 255 with no negative values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_INCLSPAC", DbType = "TinyInt NOT NULL")]
        public byte INCLSPAC
        {
            get
            {
                return this._INCLSPAC;
            }
            set
            {
                if ((this._INCLSPAC != value))
                {
                    this.SendPropertyChanging();
                    this._INCLSPAC = value;
                    this.SendPropertyChanged("INCLSPAC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NEGSYMBL", DbType = "SmallInt NOT NULL")]
        public short NEGSYMBL
        {
            get
            {
                return this._NEGSYMBL;
            }
            set
            {
                if ((this._NEGSYMBL != value))
                {
                    this.SendPropertyChanging();
                    this._NEGSYMBL = value;
                    this.SendPropertyChanged("NEGSYMBL");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NGSMAMPC", DbType = "SmallInt NOT NULL")]
        public short NGSMAMPC
        {
            get
            {
                return this._NGSMAMPC;
            }
            set
            {
                if ((this._NGSMAMPC != value))
                {
                    this.SendPropertyChanging();
                    this._NGSMAMPC = value;
                    this.SendPropertyChanged("NGSMAMPC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NEGSMPLC", DbType = "SmallInt NOT NULL")]
        public short NEGSMPLC
        {
            get
            {
                return this._NEGSMPLC;
            }
            set
            {
                if ((this._NEGSMPLC != value))
                {
                    this.SendPropertyChanging();
                    this._NEGSMPLC = value;
                    this.SendPropertyChanged("NEGSMPLC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DECSYMBL", DbType = "SmallInt NOT NULL")]
        public short DECSYMBL
        {
            get
            {
                return this._DECSYMBL;
            }
            set
            {
                if ((this._DECSYMBL != value))
                {
                    this.SendPropertyChanging();
                    this._DECSYMBL = value;
                    this.SendPropertyChanged("DECSYMBL");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DECPLCUR", DbType = "SmallInt NOT NULL")]
        public short DECPLCUR
        {
            get
            {
                return this._DECPLCUR;
            }
            set
            {
                if ((this._DECPLCUR != value))
                {
                    this.SendPropertyChanging();
                    this._DECPLCUR = value;
                    this.SendPropertyChanged("DECPLCUR");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_THOUSSYM", DbType = "SmallInt NOT NULL")]
        public short THOUSSYM
        {
            get
            {
                return this._THOUSSYM;
            }
            set
            {
                if ((this._THOUSSYM != value))
                {
                    this.SendPropertyChanging();
                    this._THOUSSYM = value;
                    this.SendPropertyChanged("THOUSSYM");
                }
            }
        }

        /// <summary>
        /// The three CURTEXT columns share the same Char(25) type and padding behaviour, and each
        /// one raises its own change notification.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURTEXT_1", DbType = "Char(25) NOT NULL", CanBeNull = false)]
        public string CURTEXT_1
        {
            get
            {
                return this._CURTEXT_1;
            }
            set
            {
                if ((this._CURTEXT_1 != value))
                {
                    this.SendPropertyChanging();
                    this._CURTEXT_1 = value;
                    this.SendPropertyChanged("CURTEXT_1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURTEXT_2", DbType = "Char(25) NOT NULL", CanBeNull = false)]
        public string CURTEXT_2
        {
            get
            {
                return this._CURTEXT_2;
            }
            set
            {
                if ((this._CURTEXT_2 != value))
                {
                    this.SendPropertyChanging();
                    this._CURTEXT_2 = value;
                    this.SendPropertyChanged("CURTEXT_2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURTEXT_3", DbType = "Char(25) NOT NULL", CanBeNull = false)]
        public string CURTEXT_3
        {
            get
            {
                return this._CURTEXT_3;
            }
            set
            {
                if ((this._CURTEXT_3 != value))
                {
                    this.SendPropertyChanging();
                    this._CURTEXT_3 = value;
                    this.SendPropertyChanged("CURTEXT_3");
                }
            }
        }

        /// <summary>
        /// This is another fixed Char(3) column and follows the same padding rule as CRNCYSYM.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ISOCURRC", DbType = "Char(3) NOT NULL", CanBeNull = false)]
        public string ISOCURRC
        {
            get
            {
                return this._ISOCURRC;
            }
            set
            {
                if ((this._ISOCURRC != value))
                {
                    this.SendPropertyChanging();
                    this._ISOCURRC = value;
                    this.SendPropertyChanged("ISOCURRC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURLNGID", DbType = "SmallInt NOT NULL")]
        public short CURLNGID
        {
            get
            {
                return this._CURLNGID;
            }
            set
            {
                if ((this._CURLNGID != value))
                {
                    this.SendPropertyChanging();
                    this._CURLNGID = value;
                    this.SendPropertyChanged("CURLNGID");
                }
            }
        }

        /// <summary>
        /// NOT NULL with a non-nullable DateTime means the property can never represent a missing
        /// timestamp.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEX_ROW_TS", DbType = "DateTime NOT NULL")]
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
        /// IsDbGenerated keeps this column out of INSERT statements. AutoSync.Always makes LINQ to
        /// SQL read the value back after every insert and update, so any value set here before
        /// SubmitChanges is overwritten. The column is not the primary key, so it plays no part in
        /// row identity.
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

        /// <summary>
        /// The DataContext subscribes to this event when the entity is attached, and uses it to
        /// detect the first edit.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Data-binding consumers listen here to refresh a display after a property's new value is
        /// stored.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is called by every setter before the field changes. The null check skips raising
        /// the event when nothing is subscribed, for example on an entity that was never attached
        /// to a DataContext.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// This is called after the field holds its new value. A new args object is created for
        /// each call because it carries the property name.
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
