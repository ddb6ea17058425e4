/*
 * Maps rows of dbo.eDM40005 through LINQ to SQL, keyed by the pair USERID and INTERID, and reports
 * every actual property change through INotifyPropertyChanging and INotifyPropertyChanged. Each
 * setter ignores equal values. Otherwise it raises PropertyChanging, stores the value, and then
 * raises PropertyChanged with the property name, in that order. A tracking DataContext listens to
 * PropertyChanging to record the original state before the first edit, which it uses on
 * SubmitChanges.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Maintains row data for the table: eDM40005
    /// </summary>
    [Table(Name = "dbo.eDM40005")]
    public class InvoiceUserSetup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private string _USERID;

        private string _INTERID;

        private short _eDM_Screen_Option;

        private int _DEX_ROW_ID;

        public InvoiceUserSetup()
        {
        }

        /// <summary>
        /// USERID and INTERID together form the composite primary key. Both are Char columns, so
        /// values are padded when read; for example, INTERID "AB" returns as "AB" plus three
        /// spaces.
        /// </summary>
        [Column(Storage = "_USERID", DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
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

        [Column(Storage = "_INTERID", DbType = "Char(5) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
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

        [Column(Storage = "_eDM_Screen_Option", DbType = "SmallInt NOT NULL")]
        public short eDM_Screen_Option
        {
            get
            {
                return this._eDM_Screen_Option;
            }
            set
            {
                if ((this._eDM_Screen_Option != value))
                {
                    this.SendPropertyChanging();
                    this._eDM_Screen_Option = value;
                    this.SendPropertyChanged("eDM_Screen_Option");
                }
            }
        }

        /// <summary>
        /// IDENTITY column filled by the database. IsDbGenerated keeps it out of inserts, and
        /// AutoSync.Always makes LINQ to SQL read it back after each insert and update.
        /// </summary>
        [Column(Storage = "_DEX_ROW_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Raised before the field changes, so listeners still see the old value. It reuses
                // one shared args object whose property name is empty.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Raised after the assignment with the property's name, so listeners read the new
                // value.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// A static instance created once for the type and shared by every object, so raising
        /// PropertyChanging allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
