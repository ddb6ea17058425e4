/*
 * Maps dbo.eDM_RequisitionsPOPLink for LINQ to SQL. The primary key is the pair of requisition id
 * and Requisition_ORD, so each requisition line has at most one link row. The row stores the
 * purchase order number, an optional eDM_POP_Purch_No and an integration timestamp.
 * eDM_POP_Purch_No is the only column that allows null. Every setter follows the same sequence: it
 * skips equal values, calls the Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged and calls the Changed hook. Raising PropertyChanging before the store lets a
 * tracking context keep each original value.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// Links a requisition line to the purchase order line it was integrated into.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_RequisitionsPOPLink")]
	public partial class RequisitionsPOPLink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument with an empty name serves every PropertyChanging event, so listeners
		/// are not told which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Requisition_ID;
		
		private int _Requisition_ORD;
		
		private string _PONUMBER;
		
		private string _eDM_POP_Purch_No;
		
		/// <summary>
		/// DateTime is a value type, so this field can never be null in code; an unset timestamp
		/// holds DateTime's default.
		/// </summary>
		private System.DateTime _IntegrationTimestamp;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks have no bodies in this part of the class. Unless another part implements them,
    /// the compiler drops them and every call to them.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OneDM_Requisition_IDChanging(string value);
    partial void OneDM_Requisition_IDChanged();
    partial void OnRequisition_ORDChanging(int value);
    partial void OnRequisition_ORDChanged();
    partial void OnPONUMBERChanging(string value);
    partial void OnPONUMBERChanged();
    partial void OneDM_POP_Purch_NoChanging(string value);
    partial void OneDM_POP_Purch_NoChanged();
    partial void OnIntegrationTimestampChanging(System.DateTime value);
    partial void OnIntegrationTimestampChanged();
    #endregion
		
		public RequisitionsPOPLink()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This is the first of the two key columns. A row is identified only by the combination of
		/// this value and Requisition_ORD, never by either one alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="VarChar(21) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				if ((this._eDM_Requisition_ID != value))
				{
					this.OneDM_Requisition_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
					this.OneDM_Requisition_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requisition_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Requisition_ORD
		{
			get
			{
				return this._Requisition_ORD;
			}
			set
			{
				if ((this._Requisition_ORD != value))
				{
					this.OnRequisition_ORDChanging(value);
					this.SendPropertyChanging();
					this._Requisition_ORD = value;
					this.SendPropertyChanged("Requisition_ORD");
					this.OnRequisition_ORDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is VarChar(17) NOT NULL; the setter checks neither the length nor null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONUMBER", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
		public string PONUMBER
		{
			get
			{
				return this._PONUMBER;
			}
			set
			{
				if ((this._PONUMBER != value))
				{
					this.OnPONUMBERChanging(value);
					this.SendPropertyChanging();
					this._PONUMBER = value;
					this.SendPropertyChanged("PONUMBER");
					this.OnPONUMBERChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the only column declared without NOT NULL, so null is a valid stored value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_POP_Purch_No", DbType="VarChar(17)")]
		public string eDM_POP_Purch_No
		{
			get
			{
				return this._eDM_POP_Purch_No;
			}
			set
			{
				if ((this._eDM_POP_Purch_No != value))
				{
					this.OneDM_POP_Purch_NoChanging(value);
					this.SendPropertyChanging();
					this._eDM_POP_Purch_No = value;
					this.SendPropertyChanged("eDM_POP_Purch_No");
					this.OneDM_POP_Purch_NoChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is DateTime NOT NULL, and the setter compares values, so assigning the same
		/// instant again raises nothing.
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
		
		/// <summary>
		/// This is raised before a field changes, using the shared nameless argument.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds a new argument carrying the changed property's name.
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
