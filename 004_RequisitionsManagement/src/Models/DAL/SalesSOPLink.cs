/*
 * Maps each row of dbo.eDM_SalesSOPLink for LINQ to SQL, pairing a sale line, identified by
 * eDM_Sales_ID and Sales_ORD together, with a SOP document number and line plus the time the
 * pairing was recorded. Setters follow a fixed order: Changing hook, PropertyChanging, field
 * write, PropertyChanged, Changed hook. They do nothing when the value is unchanged. No
 * association is declared, so nothing ties eDM_Sales_ID to a loaded Sale and the key can be set
 * freely.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_SalesSOPLink")]
	public partial class SalesSOPLink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-named args reused for every PropertyChanging event, which never names the
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _Sales_ORD;
		
		private string _SOPNUMBE;
		
		private int _SOP_ORD;
		
		private System.DateTime _IntegrationTimestamp;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OneDM_Sales_IDChanging(string value);
    partial void OneDM_Sales_IDChanged();
    partial void OnSales_ORDChanging(int value);
    partial void OnSales_ORDChanged();
    partial void OnSOPNUMBEChanging(string value);
    partial void OnSOPNUMBEChanged();
    partial void OnSOP_ORDChanging(int value);
    partial void OnSOP_ORDChanged();
    partial void OnIntegrationTimestampChanging(System.DateTime value);
    partial void OnIntegrationTimestampChanged();
    #endregion
		
		public SalesSOPLink()
		{
			// Runs the OnCreated hook if another part of the class implements it; fields keep
			// their defaults, null strings and zero ints.
			OnCreated();
		}
		
		/// <summary>
		/// First half of a composite key; mapped as VarChar here, whereas SaleUDF maps the same
		/// name as NVarChar.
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
				if ((this._eDM_Sales_ID != value))
				{
					this.OneDM_Sales_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
					this.OneDM_Sales_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// Second half of the key; it is not database-generated, so the caller must supply a value
		/// distinct for the same eDM_Sales_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Sales_ORD
		{
			get
			{
				return this._Sales_ORD;
			}
			set
			{
				if ((this._Sales_ORD != value))
				{
					this.OnSales_ORDChanging(value);
					this.SendPropertyChanging();
					this._Sales_ORD = value;
					this.SendPropertyChanged("Sales_ORD");
					this.OnSales_ORDChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false, so the database rejects a null here when the row is
		/// submitted, and text longer than 17 characters will not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOPNUMBE", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
		public string SOPNUMBE
		{
			get
			{
				return this._SOPNUMBE;
			}
			set
			{
				if ((this._SOPNUMBE != value))
				{
					this.OnSOPNUMBEChanging(value);
					this.SendPropertyChanging();
					this._SOPNUMBE = value;
					this.SendPropertyChanged("SOPNUMBE");
					this.OnSOPNUMBEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOP_ORD", DbType="Int NOT NULL")]
		public int SOP_ORD
		{
			get
			{
				return this._SOP_ORD;
			}
			set
			{
				if ((this._SOP_ORD != value))
				{
					this.OnSOP_ORDChanging(value);
					this.SendPropertyChanging();
					this._SOP_ORD = value;
					this.SendPropertyChanged("SOP_ORD");
					this.OnSOP_ORDChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime defaults to DateTime.MinValue, which lies below the range of a SQL
		/// Server datetime column, so it must be set before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegrationTimestamp", DbType="DateTime NOT NULL")]
		public System.DateTime IntegrationTimestamp
		{
			get
			{
				return this._IntegrationTimestamp;
			}
			set
			{
				// Equality on DateTime compares ticks only, so the same instant with a different
				// Kind counts as unchanged.
				if ((this._IntegrationTimestamp != value))
				{
					this.OnIntegrationTimestampChanging(value);
					this.SendPropertyChanging();
					this._IntegrationTimestamp = value;
					this.SendPropertyChanged("IntegrationTimestamp");
					this.OnIntegrationTimestampChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
#pragma warning restore 1591
