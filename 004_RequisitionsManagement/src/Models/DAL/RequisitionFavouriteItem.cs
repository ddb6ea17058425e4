/*
 * Maps each row of dbo.eDM40401 to a LINQ to SQL entity tied to a USERID, whose columns are
 * strings, a bool flag, two decimals and a nullable int. The key is a database-generated identity.
 * New objects start with FavouriteID 0 and receive the real value only after SubmitChanges inserts
 * them. Every setter raises PropertyChanging only when the value differs from the stored one, then
 * assigns it and raises PropertyChanged with the property name. This lets a DataContext snapshot
 * the original row and later update only the changed columns. The class is partial, so other
 * declarations can add members alongside these mappings.
 */
namespace RequisitionsManagement.Models.DAL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM40401")]
	public partial class RequisitionFavouriteItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This instance is shared across all objects and carries an empty name, so
		/// PropertyChanging never identifies which column is changing; only PropertyChanged carries
		/// a name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL reads and writes these fields directly through each column's Storage name,
		/// bypassing the setters when rows are loaded.
		/// </summary>
		private int _FavouriteID;
		
		private string _USERID;
		
		private int _DOCTYPE;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private bool _ISIVITEM;
		
		private string _INTERID;
		
		private decimal _QUANTITY;
		
		private decimal _UNITCOST;
		
		private string _UOFM;
		
		private System.Nullable<int> _ACTINDX;
		
		private string _PAPROJNUMBER;
		
		private string _PACOSTCATID;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		private string _LOCNCODE;
		
		private string _CURNCYID;
		
    /// <summary>
    /// Every field is left at its default: strings null, numbers 0, ISIVITEM false and ACTINDX
    /// null. The NOT NULL string columns must therefore be set before an insert.
    /// </summary>
    public RequisitionFavouriteItem()
    {
    }
		
		/// <summary>
		/// IsDbGenerated keeps FavouriteID out of the INSERT column list, and AutoSync.OnInsert
		/// reads the identity back afterwards into _FavouriteID. Before SubmitChanges, every new
		/// object reports 0, and a value set by hand does not become the inserted key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FavouriteID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FavouriteID
    {
			get
      {
				return this._FavouriteID;
			}
			set
      {
        if ((_FavouriteID != value))
        {
          this.SendPropertyChanging();
          this._FavouriteID = value;
          this.SendPropertyChanged("FavouriteID");
        }
			}
		}

		
		/// <summary>
		/// This column is NOT NULL with CanBeNull=false, unlike the nullable strings further down.
		/// NVarChar holds Unicode text, whereas DeliveryAddress maps VarChar columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// No range check is applied, so an unset DOCTYPE is inserted as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="Int NOT NULL")]
		public int DOCTYPE
    {
			get
      {
				return this._DOCTYPE;
			}
			set
      {
        if ((_DOCTYPE != value))
        {
          this.SendPropertyChanging();
          this._DOCTYPE = value;
          this.SendPropertyChanged("DOCTYPE");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ITEMDESC
    {
			get
      {
				return this._ITEMDESC;
			}
			set
      {
        if ((this._ITEMDESC != value))
        {
          this.SendPropertyChanging();
          this._ITEMDESC = value;
          this.SendPropertyChanged("ITEMDESC");
        }
			}
		}
		
		/// <summary>
		/// An unset flag stays false and is saved as bit 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISIVITEM", DbType="Bit NOT NULL")]
		public bool ISIVITEM
    {
			get
      {
				return this._ISIVITEM;
			}
			set
      {
        if ((_ISIVITEM != value))
        {
          this.SendPropertyChanging();
          this._ISIVITEM = value;
          this.SendPropertyChanged("ISIVITEM");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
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
		/// Both decimals map to Decimal(19,5), which allows 14 digits before the point and 5 after.
		/// Nothing here rounds a value with more fractional digits before it is sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QUANTITY", DbType="Decimal(19,5) NOT NULL")]
		public decimal QUANTITY
    {
			get
      {
				return this._QUANTITY;
			}
			set
      {
        // Decimal equality ignores trailing zeros, so setting 2.50m over a stored 2.5m raises no
        // events and the field keeps 2.5.
        if ((_QUANTITY != value))
        {
          this.SendPropertyChanging();
          this._QUANTITY = value;
          this.SendPropertyChanged("QUANTITY");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal UNITCOST
    {
			get
      {
				return this._UNITCOST;
			}
			set
      {
        if ((_UNITCOST != value))
        {
          this.SendPropertyChanging();
          this._UNITCOST = value;
          this.SendPropertyChanged("UNITCOST");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="NVarChar(8) NOT NULL", CanBeNull=false)]
		public string UOFM
    {
			get
      {
				return this._UOFM;
			}
			set
      {
        if ((this._UOFM != value))
        {
          this.SendPropertyChanging();
          this._UOFM = value;
          this.SendPropertyChanged("UOFM");
        }
			}
		}
		
		/// <summary>
		/// ACTINDX is the only nullable numeric column; null is stored as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int")]
		public System.Nullable<int> ACTINDX
    {
			get
      {
				return this._ACTINDX;
			}
			set
      {
        // The lifted != on int? treats null versus 5 as different and raises both events, while
        // null versus null and 5 versus 5 raise nothing.
        if ((_ACTINDX != value))
        {
          this.SendPropertyChanging();
          this._ACTINDX = value;
          this.SendPropertyChanged("ACTINDX");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAPROJNUMBER", DbType="NVarChar(15)")]
		public string PAPROJNUMBER
    {
			get
      {
				return this._PAPROJNUMBER;
			}
			set
      {
        if ((this._PAPROJNUMBER != value))
        {
          this.SendPropertyChanging();
          this._PAPROJNUMBER = value;
          this.SendPropertyChanged("PAPROJNUMBER");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="NVarChar(15)")]
		public string PACOSTCATID
    {
			get
      {
				return this._PACOSTCATID;
			}
			set
      {
        if ((this._PACOSTCATID != value))
        {
          this.SendPropertyChanging();
          this._PACOSTCATID = value;
          this.SendPropertyChanged("PACOSTCATID");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="NVarChar(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="NVarChar(64)")]
		public string VENDNAME
    {
			get
      {
				return this._VENDNAME;
			}
			set
      {
        if ((this._VENDNAME != value))
        {
          this.SendPropertyChanging();
          this._VENDNAME = value;
          this.SendPropertyChanged("VENDNAME");
        }
			}
		}
		
		/// <summary>
		/// This column is NVarChar(10), shorter than the VarChar(15) LOCNCODE column mapped by
		/// DeliveryAddress, so a code copied between the two must fit in 10 characters to be saved
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="NVarChar(10)")]
		public string LOCNCODE
    {
			get
      {
				return this._LOCNCODE;
			}
			set
      {
        if ((this._LOCNCODE != value))
        {
          this.SendPropertyChanging();
          this._LOCNCODE = value;
          this.SendPropertyChanged("LOCNCODE");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="NVarChar(15)")]
		public string CURNCYID
    {
			get
      {
				return this._CURNCYID;
			}
			set
      {
        if ((this._CURNCYID != value))
        {
          this.SendPropertyChanging();
          this._CURNCYID = value;
          this.SendPropertyChanged("CURNCYID");
        }
			}
		}
		
		/// <summary>
		/// A DataContext subscribes to PropertyChanging when it tracks an instance. On objects that
		/// are never attached there are no subscribers, and both raise methods then do nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before its field assignment, passing the shared empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
    {
			if ((this.PropertyChanging != null))
      {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates new args carrying the property name, such as "QUANTITY", which matches
		/// the public property rather than its _QUANTITY storage field.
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
