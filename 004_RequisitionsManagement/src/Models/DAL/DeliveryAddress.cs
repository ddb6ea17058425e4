/*
 * Maps each row of the dbo.eDM_DeliveryAddress table to an object that LINQ to SQL can load, track
 * and write back. Rows are keyed by the requisition ID alone, so the table holds at most one
 * delivery address row per requisition. The other columns are nullable location and postal-address
 * strings. Every setter follows the same sequence: compare with the stored value, raise
 * PropertyChanging, assign the field, then raise PropertyChanged with the property name. A
 * DataContext listens to the first event to snapshot the row before it is modified, which is how
 * it later knows which columns to include in an UPDATE.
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
	/// The table name is used as written in the SQL that LINQ to SQL generates, so it must match
	/// the schema-qualified name in the database.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_DeliveryAddress")]
	public class DeliveryAddress : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// call, which avoids allocating event args on each change; listeners therefore cannot tell
		/// from the args which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields are named in each ColumnAttribute's Storage, so LINQ to SQL writes them
		/// directly when it materializes rows and no change events fire during a load.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		private string _LOCNCODE;
		
		private string _LOCNDSCR;
		
		private string _ADDRESS1;
		
		private string _ADDRESS2;
		
		private string _ADDRESS3;
		
		private string _CITY;
		
		private string _STATE;
		
		private string _ZIPCODE;
		
		private string _COUNTRY;
		
    /// <summary>
    /// All fields start null, including the key, which must be set before the row can be inserted
    /// because its column is NOT NULL.
    /// </summary>
    public DeliveryAddress()
    {
    }
		
		/// <summary>
		/// This is the only key column, so LINQ to SQL uses it to find the row for updates and
		/// deletes and to keep one tracked object per ID within a DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Requisition_ID
    {
			get
      {
				return this._eDM_Requisition_ID;
			}
			set
      {
        // String != compares by value, so assigning an equal string such as "A1" again raises no
        // events and leaves the object unmodified for change tracking; null and "" count as
        // different values.
        if ((this._eDM_Requisition_ID != value))
        {
          // This must run before the assignment. The DataContext copies the original values when
          // it receives PropertyChanging. If the event were raised after the field is set, the
          // copy would already hold the new value and no change would be detected.
          this.SendPropertyChanging();
          this._eDM_Requisition_ID = value;
          this.SendPropertyChanged("eDM_Requisition_ID");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="VarChar(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNDSCR", DbType="VarChar(31)")]
		public string LOCNDSCR
    {
			get
      {
				return this._LOCNDSCR;
			}
			set
      {
        if ((this._LOCNDSCR != value))
        {
          this.SendPropertyChanging();
          this._LOCNDSCR = value;
          this.SendPropertyChanged("LOCNDSCR");
        }
			}
		}
		
		/// <summary>
		/// ADDRESS1 to ADDRESS3 share length 61; no length check happens here, so a longer string
		/// is accepted in memory and is limited only by the database when submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS1", DbType="VarChar(61)")]
		public string ADDRESS1
    {
			get
      {
				return this._ADDRESS1;
			}
			set
      {
        if ((this._ADDRESS1 != value))
        {
          this.SendPropertyChanging();
          this._ADDRESS1 = value;
          this.SendPropertyChanged("ADDRESS1");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS2", DbType="VarChar(61)")]
		public string ADDRESS2
    {
			get
      {
				return this._ADDRESS2;
			}
			set
      {
        if ((this._ADDRESS2 != value))
        {
          this.SendPropertyChanging();
          this._ADDRESS2 = value;
          this.SendPropertyChanged("ADDRESS2");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS3", DbType="VarChar(61)")]
		public string ADDRESS3
    {
			get
      {
				return this._ADDRESS3;
			}
			set
      {
        if ((this._ADDRESS3 != value))
        {
          this.SendPropertyChanging();
          this._ADDRESS3 = value;
          this.SendPropertyChanged("ADDRESS3");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CITY", DbType="VarChar(35)")]
		public string CITY
    {
			get
      {
				return this._CITY;
			}
			set
      {
        if ((this._CITY != value))
        {
          this.SendPropertyChanging();
          this._CITY = value;
          this.SendPropertyChanged("CITY");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="VarChar(29)")]
		public string STATE
    {
			get
      {
				return this._STATE;
			}
			set
      {
        if ((this._STATE != value))
        {
          this.SendPropertyChanging();
          this._STATE = value;
          this.SendPropertyChanged("STATE");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZIPCODE", DbType="VarChar(11)")]
		public string ZIPCODE
    {
			get
      {
				return this._ZIPCODE;
			}
			set
      {
        if ((this._ZIPCODE != value))
        {
          this.SendPropertyChanging();
          this._ZIPCODE = value;
          this.SendPropertyChanged("ZIPCODE");
        }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COUNTRY", DbType="VarChar(61)")]
		public string COUNTRY
    {
			get
      {
				return this._COUNTRY;
			}
			set
      {
        if ((this._COUNTRY != value))
        {
          this.SendPropertyChanging();
          this._COUNTRY = value;
          this.SendPropertyChanged("COUNTRY");
        }
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is virtual so a subclass can intercept notifications; every setter calls it
		/// before the field changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
    {
			if ((this.PropertyChanging != null))
      {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// It is called after the assignment with the public property name, not the storage field
		/// name, so bound listeners read the new value when they handle it.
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
