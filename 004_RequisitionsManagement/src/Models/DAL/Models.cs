#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_DeliveryAddressSales")]
	public partial class DeliveryAddressSale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and every setter, so PropertyChanging always carries an empty
		/// property name: listeners learn that something is about to change, but not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The Storage settings on the column attributes name these fields, so LINQ to SQL reads
		/// and writes them directly when loading rows, and neither the setters nor their events run
		/// then.
		/// </summary>
		private string _eDM_Sales_ID;
		
		private string _CUSTNMBR;
		
		private string _LOCNCODE;
		
		private string _LOCNDSCR;
		
		private string _ADDRESS1;
		
		private string _ADDRESS2;
		
		private string _ADDRESS3;
		
		private string _CITY;
		
		private string _STATE;
		
		private string _ZIPCODE;

		private string _COUNTRY;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// A partial hook with no implementation in another part of this partial class is removed
		/// by the language, along with every call to it. Implementing one lets code react before a
		/// store (it gets the incoming value) or after it.
		/// </summary>
		partial void OnCreated();
		partial void OneDM_Sales_IDChanging(string value);
		partial void OneDM_Sales_IDChanged();
		partial void OnCUSTNMBRChanging(string value);
		partial void OnCUSTNMBRChanged();
		partial void OnLOCNCODEChanging(string value);
		partial void OnLOCNCODEChanged();
		partial void OnLOCNDSCRChanging(string value);
		partial void OnLOCNDSCRChanged();
		partial void OnADDRESS1Changing(string value);
		partial void OnADDRESS1Changed();
		partial void OnADDRESS2Changing(string value);
		partial void OnADDRESS2Changed();
		partial void OnADDRESS3Changing(string value);
		partial void OnADDRESS3Changed();
		partial void OnCITYChanging(string value);
		partial void OnCITYChanged();
		partial void OnSTATEChanging(string value);
		partial void OnSTATEChanged();
		partial void OnZIPCODEChanging(string value);
		partial void OnZIPCODEChanged();
		partial void OnCOUNTRYChanging(string value);
		partial void OnCOUNTRYChanged();
		#endregion
		
		/// <summary>
		/// Every string field starts as null, including both key fields, unless OnCreated or a
		/// setter assigns it.
		/// </summary>
		public DeliveryAddressSale()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Together with CUSTNMBR this is a composite primary key, so a row is identified only by
		/// both values. CanBeNull=false marks null as not storable here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Sales_ID
		{
			get
			{
				return this._eDM_Sales_ID;
			}
			set
			{
				// String != compares text, not references, so setting an equal value does nothing.
				// From "A" to "A", or null to null, nothing fires; from "A" to "B", all five steps
				// run.
				if ((this._eDM_Sales_ID != value))
				{
					this.OneDM_Sales_IDChanging(value);
					// Raised before the assignment so that a change tracker listening here still
					// sees the old value in the field.
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
					this.OneDM_Sales_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="VarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CUSTNMBR
		{
			get
			{
				return this._CUSTNMBR;
			}
			set
			{
				if ((this._CUSTNMBR != value))
				{
					this.OnCUSTNMBRChanging(value);
					this.SendPropertyChanging();
					this._CUSTNMBR = value;
					this.SendPropertyChanged("CUSTNMBR");
					this.OnCUSTNMBRChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable column: null maps to SQL NULL. The setter accepts any length; the VarChar
		/// limits (15 here, 61 for address lines and country) apply only when the row is written.
		/// </summary>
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
					this.OnLOCNCODEChanging(value);
					this.SendPropertyChanging();
					this._LOCNCODE = value;
					this.SendPropertyChanged("LOCNCODE");
					this.OnLOCNCODEChanged();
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
					this.OnLOCNDSCRChanging(value);
					this.SendPropertyChanging();
					this._LOCNDSCR = value;
					this.SendPropertyChanged("LOCNDSCR");
					this.OnLOCNDSCRChanged();
				}
			}
		}
		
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
					this.OnADDRESS1Changing(value);
					this.SendPropertyChanging();
					this._ADDRESS1 = value;
					this.SendPropertyChanged("ADDRESS1");
					this.OnADDRESS1Changed();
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
					this.OnADDRESS2Changing(value);
					this.SendPropertyChanging();
					this._ADDRESS2 = value;
					this.SendPropertyChanged("ADDRESS2");
					this.OnADDRESS2Changed();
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
					this.OnADDRESS3Changing(value);
					this.SendPropertyChanging();
					this._ADDRESS3 = value;
					this.SendPropertyChanged("ADDRESS3");
					this.OnADDRESS3Changed();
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
					this.OnCITYChanging(value);
					this.SendPropertyChanging();
					this._CITY = value;
					this.SendPropertyChanged("CITY");
					this.OnCITYChanged();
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
					this.OnSTATEChanging(value);
					this.SendPropertyChanging();
					this._STATE = value;
					this.SendPropertyChanged("STATE");
					this.OnSTATEChanged();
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
					this.OnZIPCODEChanging(value);
					this.SendPropertyChanging();
					this._ZIPCODE = value;
					this.SendPropertyChanged("ZIPCODE");
					this.OnZIPCODEChanged();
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
					this.OnCOUNTRYChanging(value);
					this.SendPropertyChanging();
					this._COUNTRY = value;
					this.SendPropertyChanged("COUNTRY");
					this.OnCOUNTRYChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when no handler is subscribed. The method is virtual, so a
		/// subclass can change how the notice is sent.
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
				// A new argument object is built on each call because it carries the property
				// name, unlike the shared changing argument.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMSalesTypes")]
	public partial class SalesType
	{
		/// <summary>
		/// SalesType implements neither notification interface, so its setters raise no events, and
		/// LINQ to SQL must compare against kept original values to detect changes.
		/// </summary>
		private int _SalesTypeID;
		
		private string _SalesTypeName;
		
		#region Extensibility Method Definitions
		partial void OnSalesTypeIDChanging(int value);
		partial void OnSalesTypeIDChanged();
		partial void OnSalesTypeNameChanging(string value);
		partial void OnSalesTypeNameChanged();
		#endregion
		
		public SalesType()
		{
		}
		
		/// <summary>
		/// No column on this class is marked IsPrimaryKey, so LINQ to SQL can read SalesType rows
		/// but will not insert, update or delete them through a DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesTypeID", DbType="Int NOT NULL")]
		public int SalesTypeID
		{
			get
			{
				return this._SalesTypeID;
			}
			set
			{
				// A new instance holds 0, so setting 0 first runs neither hook.
				if ((this._SalesTypeID != value))
				{
					this.OnSalesTypeIDChanging(value);
					this._SalesTypeID = value;
					this.OnSalesTypeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts null and any length; NOT NULL and the seven-character limit come into
		/// play only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesTypeName", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string SalesTypeName
		{
			get
			{
				return this._SalesTypeName;
			}
			set
			{
				if ((this._SalesTypeName != value))
				{
					this.OnSalesTypeNameChanging(value);
					this._SalesTypeName = value;
					this.OnSalesTypeNameChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
