/*
 * Maps each row of the dbo.eDM0005 table to a LINQ to SQL entity, with properties bound by name to
 * same-named columns. It follows the same setter contract as the other mapped entities: equal
 * values are ignored, PropertyChanging fires before the store and PropertyChanged with the name
 * fires after it. Row identity rests on the single-character UNIQKEY, while DEX_ROW_ID is left
 * entirely to the database.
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
    /// The table name here is the only link between the class and its database table; LINQ to SQL
    /// queries and updates are generated against it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.eDM0005")]
    public class SetupMain : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The same empty-named args object is shared by every change announcement, so no
        /// allocation is made per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// A char field with a Char(1) column holds exactly one character. Because char is a value
        /// type, it can never be null.
        /// </summary>
        private char _UNIQKEY;

        private string _eDM_Server_Location;

        private string _USERID;

        private string _eDM_Web_Site_Location;

        private string _eDM_Default_User;

        private string _eDM_Main_Web_Location;

        private short _IRDOCStructure;

        private short _eDM_Force_Approval_RG;

        private short _eDM_Summarize_Accruals_R;

        private short _eDM_Ignore_Scanned_RG;

        private short _eDM_Image_Type;

        private int _DEX_ROW_ID;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create one instance per row; the
        /// backing fields are filled through their Storage mappings without raising events.
        /// </summary>
        public SetupMain()
        {
        }

        /// <summary>
        /// As the primary key, this single character decides row identity in the DataContext cache
        /// and is used in the WHERE clause of updates and deletes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UNIQKEY", DbType = "Char(1) NOT NULL", IsPrimaryKey = true)]
        public char UNIQKEY
        {
            get
            {
                return this._UNIQKEY;
            }
            // Because a char is compared by value, reassigning the same character raises no events
            // and leaves the entity unmodified.
            set
            {
                if ((this._UNIQKEY != value))
                {
                    this.SendPropertyChanging();
                    this._UNIQKEY = value;
                    this.SendPropertyChanged("UNIQKEY");
                }
            }
        }

        /// <summary>
        /// Char(41) columns return values padded with spaces to 41 characters, so comparisons
        /// against user input usually need trimming first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Server_Location", DbType = "Char(41) NOT NULL", CanBeNull = false)]
        public string eDM_Server_Location
        {
            get
            {
                return this._eDM_Server_Location;
            }
            set
            {
                if ((this._eDM_Server_Location != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Server_Location = value;
                    this.SendPropertyChanged("eDM_Server_Location");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_USERID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Web_Site_Location", DbType = "Char(41) NOT NULL", CanBeNull = false)]
        public string eDM_Web_Site_Location
        {
            get
            {
                return this._eDM_Web_Site_Location;
            }
            set
            {
                if ((this._eDM_Web_Site_Location != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Web_Site_Location = value;
                    this.SendPropertyChanged("eDM_Web_Site_Location");
                }
            }
        }

        /// <summary>
        /// At Char(255), this is the widest column in the mapping, and it is also padded to its
        /// full length on read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Default_User", DbType = "Char(255) NOT NULL", CanBeNull = false)]
        public string eDM_Default_User
        {
            get
            {
                return this._eDM_Default_User;
            }
            set
            {
                if ((this._eDM_Default_User != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Default_User = value;
                    this.SendPropertyChanged("eDM_Default_User");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Main_Web_Location", DbType = "Char(41) NOT NULL", CanBeNull = false)]
        public string eDM_Main_Web_Location
        {
            get
            {
                return this._eDM_Main_Web_Location;
            }
            set
            {
                if ((this._eDM_Main_Web_Location != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Main_Web_Location = value;
                    this.SendPropertyChanged("eDM_Main_Web_Location");
                }
            }
        }

        /// <summary>
        /// This column and the four columns that follow are SmallInt, mapped to short, so each
        /// accepts values only from -32768 to 32767.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IRDOCStructure", DbType = "SmallInt NOT NULL")]
        public short IRDOCStructure
        {
            get
            {
                return this._IRDOCStructure;
            }
            set
            {
                if ((this._IRDOCStructure != value))
                {
                    this.SendPropertyChanging();
                    this._IRDOCStructure = value;
                    this.SendPropertyChanged("IRDOCStructure");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Force_Approval_RG", DbType = "SmallInt NOT NULL")]
        public short eDM_Force_Approval_RG
        {
            get
            {
                return this._eDM_Force_Approval_RG;
            }
            set
            {
                if ((this._eDM_Force_Approval_RG != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Force_Approval_RG = value;
                    this.SendPropertyChanged("eDM_Force_Approval_RG");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Summarize_Accruals_R", DbType = "SmallInt NOT NULL")]
        public short eDM_Summarize_Accruals_R
        {
            get
            {
                return this._eDM_Summarize_Accruals_R;
            }
            set
            {
                if ((this._eDM_Summarize_Accruals_R != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Summarize_Accruals_R = value;
                    this.SendPropertyChanged("eDM_Summarize_Accruals_R");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Ignore_Scanned_RG", DbType = "SmallInt NOT NULL")]
        public short eDM_Ignore_Scanned_RG
        {
            get
            {
                return this._eDM_Ignore_Scanned_RG;
            }
            set
            {
                if ((this._eDM_Ignore_Scanned_RG != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Ignore_Scanned_RG = value;
                    this.SendPropertyChanged("eDM_Ignore_Scanned_RG");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Image_Type", DbType = "SmallInt NOT NULL")]
        public short eDM_Image_Type
        {
            get
            {
                return this._eDM_Image_Type;
            }
            set
            {
                if ((this._eDM_Image_Type != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Image_Type = value;
                    this.SendPropertyChanged("eDM_Image_Type");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated omits this column from inserts. AutoSync.Always reloads it after each
        /// insert and update, replacing any value set by code.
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
        /// The DataContext relies on this event to copy original values before the first edit. An
        /// entity with no subscribers is not change-tracked until it is attached.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each setter calls this before storing the value. Raising it after the store would record
        /// the new value as the original.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// This fires after the store with the exact property name, giving listeners the updated
        /// value.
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
