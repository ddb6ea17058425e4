/*
 * Maps rows of dbo.eDM0002 to objects for LINQ to SQL, using the same change-notifying setters as
 * PM10100. An equal value is ignored. Otherwise PropertyChanging fires before the store and
 * PropertyChanged fires with the member name after it. eDM_List_ID and USERID together identify a
 * row, and the database generates DEX_ROW_ID and reads it back.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    [Table(Name = "dbo.eDM0002")]
    public class eDM0002 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty name is reused for every PropertyChanging raise,
        /// so no arguments are allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private string _eDM_List_ID;
        private short _eDM_List_Order;
        private string _USERID;
        private int _Ord_Line;
        private int _DEX_ROW_ID;

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        public eDM0002()
        {
        }

        /// <summary>
        /// Forms the key together with USERID, so one user can own several rows only if each has a
        /// different eDM_List_ID. Both strings must be set before insert, because the mapping
        /// forbids null.
        /// </summary>
        [Column(Storage = "_eDM_List_ID", DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string eDM_List_ID
        {
            get { return _eDM_List_ID; }
            set
            {
                if (_eDM_List_ID != value)
                {
                    SendPropertyChanging();
                    _eDM_List_ID = value;
                    SendPropertyChanged("eDM_List_ID");
                }
            }
        }

        /// <summary>
        /// Not part of the key, so changing this value reorders nothing in the row's identity and
        /// is tracked like any ordinary column.
        /// </summary>
        [Column(Storage = "_eDM_List_Order", DbType = "SmallInt NOT NULL")]
        public short eDM_List_Order
        {
            get { return _eDM_List_Order; }
            set
            {
                if (_eDM_List_Order != value)
                {
                    SendPropertyChanging();
                    _eDM_List_Order = value;
                    SendPropertyChanged("eDM_List_Order");
                }
            }
        }

        [Column(Storage = "_USERID", DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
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

        [Column(Storage = "_Ord_Line", DbType = "Int NOT NULL")]
        public int Ord_Line
        {
            get { return _Ord_Line; }
            set
            {
                if (_Ord_Line != value)
                {
                    SendPropertyChanging();
                    _Ord_Line = value;
                    SendPropertyChanged("Ord_Line");
                }
            }
        }

        /// <summary>
        /// Generated by the database on insert, left out of the INSERT, and read back after each
        /// insert and update. It is not a key member.
        /// </summary>
        [Column(Storage = "_DEX_ROW_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int DEX_ROW_ID
        {
            get { return _DEX_ROW_ID; }
            set
            {
                if (_DEX_ROW_ID != value)
                {
                    SendPropertyChanging();
                    _DEX_ROW_ID = value;
                    SendPropertyChanged("DEX_ROW_ID");
                }
            }
        }

        /// <summary>
        /// Passes the shared empty-name arguments, so listeners learn only that something on this
        /// object is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new arguments on each raise so that listeners receive the exact member name.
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
