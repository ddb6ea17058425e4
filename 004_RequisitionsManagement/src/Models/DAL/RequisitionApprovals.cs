/*
 * Maps one row of the dbo.eDM10402 table to a LINQ to SQL entity. The row's primary key is
 * eDM_Requisition_ID, ORD and eDM_List_Order, and the row links to a RequisitionLine through the
 * eDM_Requisition_ID and ORD pair. Every column setter runs the same sequence: compare with the
 * stored value, call the partial Changing hook, raise PropertyChanging, store, raise
 * PropertyChanged with the property name, then call the partial Changed hook. The two foreign-key
 * fields share state with the RequisitionLine reference. Once that reference holds a value, the
 * key can only be changed by assigning a different line.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10402")]
	public partial class RequisitionApprovals : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is passed with every PropertyChanging event, so listeners learn that
		/// something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL reads and writes the field named by each column's Storage directly when it
		/// loads rows, so loading runs none of the setters' guards, hooks or events.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		/// <summary>
		/// This is the second half of the foreign key to RequisitionLine and the second of the
		/// three primary-key columns.
		/// </summary>
		private int _ORD;
		
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private int _eDM_Approval_Hold;
		
		private int _Status;
		
		/// <summary>
		/// Both DateTime fields start as DateTime.MinValue, which lies below the range of the SQL
		/// Server datetime type, so they need real values before the row is inserted.
		/// </summary>
		private System.DateTime _eDM_Received_Date;
		
		private System.DateTime _eDM_Approval_Date;
		
		private int _ApprovalsOrder;
		
		private string _Requestor;
		
		private decimal _TotalPrice;
		
		private string _INTERID;
		
		/// <summary>
		/// Approved, Rejected, Processed and Visible are separate bit columns, and nothing in this
		/// class ties them to one another, so any combination of true and false can be stored.
		/// </summary>
		private bool _Approved;
		
		private bool _Rejected;

        private bool _Processed;

        private bool _Visible;
		
		/// <summary>
		/// Holds the parent line, whether loaded by the DataContext or assigned through
		/// RequisitionLine; its HasLoadedOrAssignedValue flag is what the key setters check before
		/// allowing a change.
		/// </summary>
		private EntityRef<RequisitionLine> _RequisitionLine;

        #region Extensibility Method Definitions
        /// <summary>
        /// These partial methods have no body here, so a call to one does nothing unless another
        /// part of this partial class implements it. The Changing hooks receive the new value
        /// before it is stored.
        /// </summary>
        partial void OnCreated();
        partial void OneDM_Requisition_IDChanging(string value);
        partial void OneDM_Requisition_IDChanged();
        partial void OnORDChanging(int value);
        partial void OnORDChanged();
        partial void OneDM_List_OrderChanging(int value);
        partial void OneDM_List_OrderChanged();
        partial void OnUSERIDChanging(string value);
        partial void OnUSERIDChanged();
        partial void OneDM_List_IDChanging(string value);
        partial void OneDM_List_IDChanged();
        partial void OneDM_Approval_HoldChanging(int value);
        partial void OneDM_Approval_HoldChanged();
        partial void OneStatusChanging(int value);
        partial void OneStatusChanged();
        partial void OneDM_Received_DateChanging(System.DateTime value);
        partial void OneDM_Received_DateChanged();
        partial void OneDM_Approval_DateChanging(System.DateTime value);
        partial void OneDM_Approval_DateChanged();
        partial void OneApprovalsOrderChanging(int value);
        partial void OneApprovalsOrderChanged();
        partial void OneRequestorChanging(string value);
        partial void OneRequestorChanged();
        partial void OneTotalPriceChanging(decimal value);
        partial void OneTotalPriceChanged();
        partial void OneINTERIDChanging(string value);
        partial void OneINTERIDChanged();
        partial void OneApprovedChanging(bool value);
        partial void OneApprovedChanged();
        partial void OneRejectedChanging(bool value);
        partial void OneRejectedChanged();
        partial void OneProcessedChanging(bool value);
        partial void OneProcessedChanged();
        partial void OneVisibleChanging(bool value);
        partial void OneVisibleChanged();
        #endregion
		
		public RequisitionApprovals()
		{
			// A default EntityRef has neither a loaded nor an assigned value, so the key setters
			// accept changes until RequisitionLine is set or the reference is loaded.
			this._RequisitionLine = default(EntityRef<RequisitionLine>);
			OnCreated();
		}
		
		/// <summary>
		/// This is the first part of both the composite primary key and the foreign key to
		/// RequisitionLine. The column holds up to 21 characters and may not be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises no events and
				// runs no hooks.
				if ((this._eDM_Requisition_ID != value))
				{
					// Once the reference holds a line, this column must match that line's key, so
					// changing it here throws ForeignKeyReferenceAlreadyHasValueException. Assign
					// RequisitionLine instead, which copies the new key.
					if (this._RequisitionLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OneDM_Requisition_IDChanging(value);
					// This fires before the field changes so that a tracking DataContext can
					// record the original value for the UPDATE it builds later.
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
					this.OneDM_Requisition_IDChanged();
				}
			}
		}
		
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
					// This is the same guard as in eDM_Requisition_ID, because ORD is the second
					// foreign-key column.
					if (this._RequisitionLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnORDChanging(value);
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
					this.OnORDChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the third primary-key column, but it is not part of the RequisitionLine key. It
		/// therefore has no reference guard and can change while a line is set.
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
					this.OneDM_List_OrderChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
					this.OneDM_List_OrderChanged();
				}
			}
		}
		
		/// <summary>
		/// USERID, eDM_List_ID and Requestor map to NOT NULL columns of up to 15 characters. No
		/// setter here checks length or null, so such values are only refused by the database when
		/// the row is written.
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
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
					this.OneDM_List_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
					this.OneDM_List_IDChanged();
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
					this.OneDM_Approval_HoldChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
					this.OneDM_Approval_HoldChanged();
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
					this.OneStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OneStatusChanged();
				}
			}
		}
		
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
					this.OneDM_Received_DateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Received_Date = value;
					this.SendPropertyChanged("eDM_Received_Date");
					this.OneDM_Received_DateChanged();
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
					this.OneDM_Approval_DateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
					this.OneDM_Approval_DateChanged();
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
					this.OneApprovalsOrderChanging(value);
					this.SendPropertyChanging();
					this._ApprovalsOrder = value;
					this.SendPropertyChanged("ApprovalsOrder");
					this.OneApprovalsOrderChanged();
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
					this.OneRequestorChanging(value);
					this.SendPropertyChanging();
					this._Requestor = value;
					this.SendPropertyChanged("Requestor");
					this.OneRequestorChanged();
				}
			}
		}
		
		/// <summary>
		/// The column keeps five decimal places, so digits beyond the fifth are not stored.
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
					this.OneTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
					this.OneTotalPriceChanged();
				}
			}
		}
		
		/// <summary>
		/// The column limits INTERID to five characters.
		/// </summary>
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
					this.OneINTERIDChanging(value);
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
					this.OneINTERIDChanged();
				}
			}
		}
		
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
					this.OneApprovedChanging(value);
					this.SendPropertyChanging();
					this._Approved = value;
					this.SendPropertyChanged("Approved");
					this.OneApprovedChanged();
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
					this.OneRejectedChanging(value);
					this.SendPropertyChanging();
					this._Rejected = value;
					this.SendPropertyChanged("Rejected");
					this.OneRejectedChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Processed", DbType = "Bit NOT NULL")]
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
                    this.OneProcessedChanging(value);
                    this.SendPropertyChanging();
                    this._Processed = value;
                    this.SendPropertyChanged("Processed");
                    this.OneProcessedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Visible", DbType = "Bit NOT NULL")]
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
                    this.OneVisibleChanging(value);
                    this.SendPropertyChanging();
                    this._Visible = value;
                    this.SendPropertyChanged("Visible");
                    this.OneVisibleChanged();
                }
            }
        }
		
		/// <summary>
		/// Joins on eDM_Requisition_ID and ORD, matched to the members of the same names on
		/// RequisitionLine. IsForeignKey marks this side as the one holding the key columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionLine_RequisitionApprovals", Storage="_RequisitionLine", ThisKey="eDM_Requisition_ID,ORD", OtherKey="eDM_Requisition_ID,ORD", IsForeignKey=true)]
		public RequisitionLine RequisitionLine
		{
			get
			{
				return this._RequisitionLine.Entity;
			}
			set
			{
				// The body runs when the new line differs or when the reference has never been
				// loaded or assigned. Because of the second case, even a first assignment of null
				// marks the reference as assigned and resets the key fields.
				RequisitionLine previousValue = this._RequisitionLine.Entity;
				if (((previousValue != value) 
							|| (this._RequisitionLine.HasLoadedOrAssignedValue == false)))
				{
					// One PropertyChanging covers the whole switch, including the implicit change
					// to both key fields.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old line's
						// RequisitionApprovals, so at no point does this row point at a line whose
						// collection no longer holds it.
						this._RequisitionLine.Entity = null;
						previousValue.RequisitionApprovals.Remove(this);
					}
					this._RequisitionLine.Entity = value;
					if ((value != null))
					{
						// The key is written to the backing fields rather than through the
						// eDM_Requisition_ID and ORD setters, because those setters would throw
						// now that the reference holds a value. For example, assigning a line
						// whose key is "R1" and 3 leaves this row with "R1" and 3.
						value.RequisitionApprovals.Add(this);
						this._eDM_Requisition_ID = value.eDM_Requisition_ID;
						this._ORD = value.ORD;
					}
					else
					{
						// Detaching resets the key fields to the C# defaults, null and 0.
						this._eDM_Requisition_ID = default(string);
						this._ORD = default(int);
					}
					// Only this one PropertyChanged fires, naming RequisitionLine; no separate
					// events are raised for eDM_Requisition_ID or ORD, though both fields may have
					// changed.
					this.SendPropertyChanged("RequisitionLine");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments when a handler is attached,
		/// and does nothing when none is.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this creates new arguments on each call so that listeners
		/// receive the property name.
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
#pragma warning restore 1591
