/*
 * Maps four tables to LINQ to SQL entities that report their own changes: reserved requisition
 * numbers per user, approval history rows tied to a requisition history line, external comments
 * tied to a requisition, and users tied to a requisitions setup. Each setter skips equal values
 * and raises PropertyChanging before writing the field and PropertyChanged after. This lets a
 * DataContext copy an object only when it first changes. The three child types keep their
 * foreign-key reference in step with their scalar key columns: the key setters refuse changes once
 * the reference holds a value, and the reference setter copies the parent's keys into the fields.
 */
using System;
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ReservedRequisitionNumbers")]
	public partial class ReservedRequisitionNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name is shared by every instance and every
		/// PropertyChanging raise in this class, so a set allocates nothing for that event;
		/// listeners learn which property changed only from the PropertyChanged that follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Requisition_ID;
		
		private string _USERID;

		public ReservedRequisitionNumber()
		{
			OnCreated();
		}

		/// <summary>
		/// Both key columns together identify a row, and LINQ to SQL keys its identity cache on the
		/// pair, so rows with the same requisition ID but different users are distinct objects.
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
				// The Changing hook and PropertyChanging run while the field still holds the old
				// value, so a subscribed DataContext can copy the original row before it is
				// overwritten; PropertyChanged then carries the property name.
				if ((this._eDM_Requisition_ID != value))
				{
					this.OnEDM_Requisition_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
					this.OnEDM_Requisition_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				// USERID is part of the key; once the object is tracked by a DataContext,
				// SubmitChanges rejects a changed key value, so a different user needs a new row.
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises nothing when no handler is attached; LINQ to SQL's change tracker subscribes once
		/// the object is attached to a DataContext.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object on each call because, unlike the Changing side, it carries the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		partial void OnCreated();
		partial void OnEDM_Requisition_IDChanging(string value);
		partial void OnEDM_Requisition_IDChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM30402")]
	public partial class RequisitionHistoryApprovals : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static fields belong to each class, so this entity type holds its own shared empty-name
		/// args instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// _eDM_Requisition_ID and _ORD are key columns and also the foreign key to the history
		/// line; the association setter writes them directly, bypassing their property setters.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		private int _ORD;
		
		/// <summary>
		/// The third key column is not part of the foreign key, so its setter has no reference
		/// check.
		/// </summary>
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private int _eDM_Approval_Hold;
		
		private int _Status;
		
		private System.DateTime _eDM_Received_Date;
		
		private System.DateTime _eDM_Approval_Date;
		
		/// <summary>
		/// Holds the parent history line. HasLoadedOrAssignedValue stays false until the line is
		/// loaded or assigned, and both the key setters and the association setter test it.
		/// </summary>
		private  EntityRef<RequisitionHistoryLine> _RequisitionHistoryLine;

		public RequisitionHistoryApprovals()
		{
			// Starts the reference empty and unloaded before OnCreated runs.
			this._RequisitionHistoryLine = default(EntityRef<RequisitionHistoryLine>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					// Once a parent line is loaded or assigned, changing a key column directly
					// would point the row at a different line than the reference holds, so this
					// throws ForeignKeyReferenceAlreadyHasValueException. Set
					// RequisitionHistoryLine instead, which rewrites both keys.
					if (this._RequisitionHistoryLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEDM_Requisition_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
					this.OnEDM_Requisition_IDChanged();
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
					// Same guard as eDM_Requisition_ID, because ORD is the second column of the
					// same foreign key.
					if (this._RequisitionHistoryLine.HasLoadedOrAssignedValue)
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
		
		/// <summary>
		/// eDM_Approval_Hold and Status are plain ints; their setters accept any value.
		/// </summary>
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
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// A new object left unset holds DateTime.MinValue, which lies before the SQL Server
		/// datetime minimum of 1753. Set both dates before inserting, or the insert fails.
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
					this.OnEDM_Approval_DateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
					this.OnEDM_Approval_DateChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey pair eDM_Requisition_ID and ORD with the same-named columns of the
		/// history line; IsForeignKey marks this side as the child that holds them.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionHistoryLine_RequisitionHistoryApprovals", Storage="_RequisitionHistoryLine", ThisKey="eDM_Requisition_ID,ORD", OtherKey="eDM_Requisition_ID,ORD", IsForeignKey=true)]
		public RequisitionHistoryLine RequisitionHistoryLine
		{
			get
			{
				return this._RequisitionHistoryLine.Entity;
			}
			set
			{
				// Reading Entity can trigger a deferred load of the current parent if it has not
				// been fetched yet.
				RequisitionHistoryLine previousValue = this._RequisitionHistoryLine.Entity;
				// The body also runs when nothing is loaded or assigned, even for an equal value.
				// On a new object, assigning null therefore still resets both key fields, to null
				// and 0.
				if (((previousValue != value) 
							|| (this._RequisitionHistoryLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before this row is removed from the old parent's
						// collection, so the reference is already empty while that collection
						// changes.
						this._RequisitionHistoryLine.Entity = null;
						previousValue.RequisitionHistoryApprovals.Remove(this);
					}
					this._RequisitionHistoryLine.Entity = value;
					if ((value != null))
					{
						// The new parent's collection gains this row, then the parent's key values
						// are copied into the backing fields rather than through the setters,
						// which would now throw. For a line with ID R1 and ORD 3, the fields
						// become R1 and 3.
						value.RequisitionHistoryApprovals.Add(this);
						this._eDM_Requisition_ID = value.eDM_Requisition_ID;
						this._ORD = value.ORD;
					}
					else
					{
						// Detaching leaves the key fields at null and 0; eDM_List_Order keeps its
						// value.
						this._eDM_Requisition_ID = default(string);
						this._ORD = default(int);
					}
					this.SendPropertyChanged("RequisitionHistoryLine");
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

		partial void OnCreated();
		partial void OnEDM_Requisition_IDChanging(string value);
		partial void OnEDM_Requisition_IDChanged();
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
		partial void OnStatusChanging(int value);
		partial void OnStatusChanged();
		partial void OneDM_Received_DateChanging(System.DateTime value);
		partial void OneDM_Received_DateChanged();
		partial void OnEDM_Approval_DateChanging(System.DateTime value);
		partial void OnEDM_Approval_DateChanged();
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_RequisitionExternalComments")]
	public partial class RequisitionExternalComment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Both a key column and the foreign key to Requisition; together with CommentID it
		/// identifies one comment of a requisition.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		private int _CommentID;
		
		private string _USERID;
		
		private System.DateTime _DateTimeEntered;
		
		private string _Note;
		
		private  EntityRef<Requisition> _Requisition;

		public RequisitionExternalComment()
		{
			this._Requisition = default(EntityRef<Requisition>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					// Throws once the Requisition reference is loaded or assigned; move the
					// comment by setting Requisition, which rewrites this field.
					if (this._Requisition.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEDM_Requisition_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
					this.OnEDM_Requisition_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// CommentID is not part of the foreign key, so it changes without the reference check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CommentID
		{
			get
			{
				return this._CommentID;
			}
			set
			{
				if ((this._CommentID != value))
				{
					this.OnCommentIDChanging(value);
					this.SendPropertyChanging();
					this._CommentID = value;
					this.SendPropertyChanged("CommentID");
					this.OnCommentIDChanged();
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTimeEntered", DbType="DateTime NOT NULL")]
		public System.DateTime DateTimeEntered
		{
			get
			{
				return this._DateTimeEntered;
			}
			set
			{
				if ((this._DateTimeEntered != value))
				{
					this.OnDateTimeEnteredChanging(value);
					this.SendPropertyChanging();
					this._DateTimeEntered = value;
					this.SendPropertyChanged("DateTimeEntered");
					this.OnDateTimeEnteredChanged();
				}
			}
		}
		
		/// <summary>
		/// With no NOT NULL and CanBeNull left at its default, Note is the one column in this file
		/// that accepts null; it holds up to 500 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting Requisition to null marks this comment for deletion on
		/// the next SubmitChanges instead of leaving it without a parent. DeleteRule is used only
		/// when LINQ to SQL creates the database schema.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Requisition_RequisitionExternalComment", Storage="_Requisition", ThisKey="eDM_Requisition_ID", OtherKey="eDM_Requisition_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Requisition Requisition
		{
			get
			{
				return this._Requisition.Entity;
			}
			set
			{
				Requisition previousValue = this._Requisition.Entity;
				if (((previousValue != value) 
							|| (this._Requisition.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Requisition.Entity = null;
						previousValue.RequisitionExternalComments.Remove(this);
					}
					this._Requisition.Entity = value;
					if ((value != null))
					{
						value.RequisitionExternalComments.Add(this);
						this._eDM_Requisition_ID = value.eDM_Requisition_ID;
					}
					else
					{
						// Clears the key to null; because of DeleteOnNull, SubmitChanges treats a
						// comment whose Requisition is null as deleted.
						this._eDM_Requisition_ID = default(string);
					}
					this.SendPropertyChanged("Requisition");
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

		partial void OnCreated();
		partial void OnEDM_Requisition_IDChanging(string value);
		partial void OnEDM_Requisition_IDChanged();
		partial void OnCommentIDChanging(int value);
		partial void OnCommentIDChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OnDateTimeEnteredChanging(System.DateTime value);
		partial void OnDateTimeEnteredChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_RequisitionsReceiptAllUsers")]
	public partial class RequisitionsSetupReceiptAllUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Both a key column and the foreign key to RequisitionsSetup; together with USERID it
		/// gives one row per user per setup.
		/// </summary>
		private int _setupID;
		
		private string _USERID;
		
		private  EntityRef<RequisitionsSetup> _RequisitionsSetup;

		public RequisitionsSetupReceiptAllUser()
		{
			this._RequisitionsSetup = default(EntityRef<RequisitionsSetup>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setupID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int setupID
		{
			get
			{
				return this._setupID;
			}
			set
			{
				if ((this._setupID != value))
				{
					// Same guard as the other child types: once the setup reference is loaded or
					// assigned, change it through RequisitionsSetup.
					if (this._RequisitionsSetup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnsetupIDChanging(value);
					this.SendPropertyChanging();
					this._setupID = value;
					this.SendPropertyChanged("setupID");
					this.OnsetupIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionsSetup_RequisitionsSetupReceiptAllUser", Storage="_RequisitionsSetup", ThisKey="setupID", OtherKey="setupID", IsForeignKey=true)]
		public RequisitionsSetup RequisitionsSetup
		{
			get
			{
				return this._RequisitionsSetup.Entity;
			}
			set
			{
				// Follows the same detach, attach and key-copy steps as the other association
				// setters; detaching sets setupID to 0.
				RequisitionsSetup previousValue = this._RequisitionsSetup.Entity;
				if (((previousValue != value) 
							|| (this._RequisitionsSetup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RequisitionsSetup.Entity = null;
						previousValue.RequisitionsSetupReceiptAllUsers.Remove(this);
					}
					this._RequisitionsSetup.Entity = value;
					if ((value != null))
					{
						value.RequisitionsSetupReceiptAllUsers.Add(this);
						// For a setup whose setupID is 7, _setupID becomes 7 without passing
						// through the guarded setter.
						this._setupID = value.setupID;
					}
					else
					{
						this._setupID = default(int);
					}
					this.SendPropertyChanged("RequisitionsSetup");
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

		partial void OnCreated();
		partial void OnsetupIDChanging(int value);
		partial void OnsetupIDChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
	}
}
#pragma warning restore 1591
