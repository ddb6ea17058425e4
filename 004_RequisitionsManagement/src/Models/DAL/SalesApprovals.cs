/*
 * Maps one row of table dbo.eDM10302 to an object that LINQ to SQL can track and update. The row
 * is keyed by eDM_Sales_ID, ORD and eDM_List_Order together. Each column setter returns early on
 * an equal value, and otherwise raises PropertyChanging before storing and PropertyChanged after,
 * so a data context listening to these events can note the old value before it is overwritten. The
 * SaleLine association ties the row to a parent SaleLine through eDM_Sales_ID and ORD. Assigning
 * SaleLine keeps SaleLine.SalesApprovals in step and copies those two key values. Once SaleLine
 * holds a value, the two key setters refuse changes.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10302")]
	public class SalesApprovals : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging raise, because the event carries no
		/// property name; this spares an allocation per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _ORD;

		private int _eDM_List_Order;

		private string _USERID;

		private string _eDM_List_ID;

		private int _eDM_Approval_Hold;

		private int _Status;

		private System.DateTime _eDM_Received_Date;

		private System.DateTime _eDM_Approval_Date;

		private int _ApprovalsOrder;

		private string _Requestor;

		private decimal _TotalPrice;

		private string _INTERID;

		private bool _Approved;

		private bool _Rejected;

		private bool _Processed;

		private bool _Visible;
		
		/// <summary>
		/// Holds the parent SaleLine once it is loaded or assigned. Its HasLoadedOrAssignedValue
		/// flag decides whether the eDM_Sales_ID and ORD setters may still change.
		/// </summary>
		private EntityRef<SaleLine> _SaleLine;
		
		public SalesApprovals()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
			// so on a new object the key setters accept values until SaleLine is set.
			this._SaleLine = default(EntityRef<SaleLine>);
		}
		
		/// <summary>
		/// First part of the primary key and also half of the foreign key to SaleLine; mapped
		/// NVarChar(21), non-null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					// While a parent is loaded or assigned, changing this key would make the
					// column disagree with the referenced SaleLine. The key can then change only
					// by assigning the SaleLine property.
					if (this._SaleLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised while the old value is still in the field, so a listener can record
					// it before the next line replaces it.
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
				}
			}
		}
		
		/// <summary>
		/// Second half of the foreign key, locked the same way as eDM_Sales_ID. For example, with a
		/// SaleLine loaded, setting ORD from 1 to 2 throws, but setting it to its current value
		/// returns before the check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ORD
		{
			get
			{
				return this._ORD;
			}
			set
			{
				if ((this._ORD != value))
				{
					if (this._SaleLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
				}
			}
		}
		
		/// <summary>
		/// Third key column, not part of the foreign key, so it has no SaleLine check and stays
		/// settable after a parent is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int eDM_List_Order
		{
			get
			{
				return this._eDM_List_Order;
			}
			set
			{
				if ((this._eDM_List_Order != value))
				{
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string eDM_List_ID
		{
			get
			{
				return this._eDM_List_ID;
			}
			set
			{
				if ((this._eDM_List_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Hold", DbType="Int NOT NULL")]
		public int eDM_Approval_Hold
		{
			get
			{
				return this._eDM_Approval_Hold;
			}
			set
			{
				if ((this._eDM_Approval_Hold != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		/// <summary>
		/// A new object holds DateTime.MinValue here, and in eDM_Approval_Date, until a value is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Received_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Received_Date
		{
			get
			{
				return this._eDM_Received_Date;
			}
			set
			{
				if ((this._eDM_Received_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Received_Date = value;
					this.SendPropertyChanged("eDM_Received_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Approval_Date
		{
			get
			{
				return this._eDM_Approval_Date;
			}
			set
			{
				if ((this._eDM_Approval_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalsOrder", DbType="Int NOT NULL")]
		public int ApprovalsOrder
		{
			get
			{
				return this._ApprovalsOrder;
			}
			set
			{
				if ((this._ApprovalsOrder != value))
				{
					this.SendPropertyChanging();
					this._ApprovalsOrder = value;
					this.SendPropertyChanged("ApprovalsOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requestor", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string Requestor
		{
			get
			{
				return this._Requestor;
			}
			set
			{
				if ((this._Requestor != value))
				{
					this.SendPropertyChanging();
					this._Requestor = value;
					this.SendPropertyChanged("Requestor");
				}
			}
		}
		
		/// <summary>
		/// The column keeps five decimal places and 19 digits in all, so the decimal stored here
		/// should fit that shape.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(19,5) NOT NULL")]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_INTERID", DbType = "NVarChar(5) NOT NULL", CanBeNull = false)]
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
		/// Approved, Rejected, Processed and Visible are independent bit columns; nothing in this
		/// class ties one flag to another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approved", DbType="Bit NOT NULL")]
		public bool Approved
		{
			get
			{
				return this._Approved;
			}
			set
			{
				if ((this._Approved != value))
				{
					this.SendPropertyChanging();
					this._Approved = value;
					this.SendPropertyChanged("Approved");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rejected", DbType="Bit NOT NULL")]
		public bool Rejected
		{
			get
			{
				return this._Rejected;
			}
			set
			{
				if ((this._Rejected != value))
				{
					this.SendPropertyChanging();
					this._Rejected = value;
					this.SendPropertyChanged("Rejected");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visible", DbType="Bit NOT NULL")]
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				if ((this._Visible != value))
				{
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
				}
			}
		}

		/// <summary>
		/// Pairs this row's eDM_Sales_ID and ORD with the same-named members on SaleLine;
		/// IsForeignKey marks this side as the child of the link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SaleLine_SalesApprovals", Storage="_SaleLine", ThisKey="eDM_Sales_ID,ORD", OtherKey="eDM_Sales_ID,ORD", IsForeignKey=true)]
		public SaleLine SaleLine
		{
			get
			{
				return this._SaleLine.Entity;
			}
			set
			{
				SaleLine previousValue = this._SaleLine.Entity;
				// The second condition lets the setter run even when null is assigned to a
				// reference that was never loaded, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._SaleLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before the row leaves the old parent's collection.
					// If that removal sets SaleLine back to null, the check above sees old and new
					// both null with a value already assigned, and does nothing.
					if ((previousValue != null))
					{
						this._SaleLine.Entity = null;
						previousValue.SalesApprovals.Remove(this);
					}
					this._SaleLine.Entity = value;
					if ((value != null))
					{
						// The row joins the new parent's collection only after the reference
						// points to that parent.
						value.SalesApprovals.Add(this);
						// The key fields are written directly, not through their setters. Those
						// setters would throw now that the reference holds a value.
						this._eDM_Sales_ID = value.eDM_Sales_ID;
						this._ORD = value.ORD;
					}
					else
					{
						// Detaching clears the foreign key to null and 0, the defaults for string
						// and int.
						this._eDM_Sales_ID = default(string);
						this._ORD = default(int);
					}
					this.SendPropertyChanged("SaleLine");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached, so an untracked object pays only for the null
		/// check.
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
				// Each raise gets new event arguments carrying the name of the property that
				// changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
