/*
 * Maps one row of table dbo.eDM10401 to an object for LINQ to SQL, keyed by the pair
 * eDM_Requisition_ID and ORD. Every scalar setter follows the same pattern: it compares the new
 * value with the old one, raises PropertyChanging, stores the value, then raises PropertyChanged
 * with the property name, which lets a DataContext track edits. Two child collections, comments
 * and approvals, join on both key columns. One parent Requisition reference joins on
 * eDM_Requisition_ID alone. The constructor's attach/detach callbacks and the Requisition setter
 * keep both ends of each link in step, so the foreign key changes through Requisition once a
 * parent is set.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10401")]
	public partial class RequisitionLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event this class raises, so no object is allocated per
		/// change; listeners therefore never learn from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// First half of the primary key and also the foreign key to the parent; the Requisition
		/// setter writes it directly as well as the property setter.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		/// <summary>
		/// Second half of the composite key; the child associations join on this together with
		/// eDM_Requisition_ID, so a line is identified only by the pair.
		/// </summary>
		private int _ORD;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		/// <summary>
		/// Nullable fields match columns that allow NULL; the lifted != in their setters treats
		/// null and 0 as different, so changing null to 0 raises both events.
		/// </summary>
		private System.Nullable<int> _ACTINDX;
		
		private string _PAPROJNUMBER;
		
		private string _PACOSTCATID;
		
		private System.Nullable<System.DateTime> _REQDATE;
		
		private string _LOCNCODE;
		
		private string _CURNCYID;
		
		/// <summary>
		/// Non-nullable decimals back NOT NULL columns and start at 0 on a new instance until
		/// assigned.
		/// </summary>
		private decimal _QUANTITY;
		
		private decimal _EXTDCOST;
		
		private decimal _OREXTCST;
		
		private string _UOFM;
		
		private decimal _UNITCOST;
		
		private string _eDM_Document_Path;
		
		private System.Nullable<int> _DPCurrency;
		
		private System.Nullable<int> _DPCurrencyOriginating;
		
		private System.Nullable<int> _DPQuantity;
		
		private System.Nullable<decimal> _TaxAmount;
		
		private System.Nullable<decimal> _OriginatingTaxAmount;
		
		private string _ItemTaxScheduleID;
		
		private string _SiteTaxScheduleID;
		
		private System.Nullable<decimal> _BudgetAmount;
		
		private System.Nullable<decimal> _OrigBudgetAmount;
		
		private string _TaxDetail;
		
		/// <summary>
		/// Child collections and the parent reference are created or reset in the constructor and
		/// are never replaced afterwards; the property setters only change what they hold.
		/// </summary>
		private EntitySet<RequisitionLineComments> _RequisitionLineComments;
		
		private EntitySet<RequisitionApprovals> _RequisitionApprovals;
		
		private EntityRef<Requisition> _Requisition;
		
		public RequisitionLine()
		{
			// Wires callbacks so that adding an item to a set points it back at this line and
			// removing one clears that back reference, keeping both sides consistent.
			this._RequisitionLineComments = new EntitySet<RequisitionLineComments>(new Action<RequisitionLineComments>(this.attach_RequisitionLineComments), new Action<RequisitionLineComments>(this.detach_RequisitionLineComments));
			this._RequisitionApprovals = new EntitySet<RequisitionApprovals>(new Action<RequisitionApprovals>(this.attach_RequisitionApprovals), new Action<RequisitionApprovals>(this.detach_RequisitionApprovals));
			// A default EntityRef has neither loaded nor assigned a value, so
			// HasLoadedOrAssignedValue stays false until Requisition is set or loaded; the key
			// setter relies on that flag.
			this._Requisition = default(EntityRef<Requisition>);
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
				// String != compares by value, so assigning an equal string raises no events and
				// skips the guard below.
				if ((this._eDM_Requisition_ID != value))
				{
					// Once the parent reference is loaded or assigned, writing the key directly
					// would disagree with that parent, so it throws
					// ForeignKeyReferenceAlreadyHasValueException; change the parent through
					// Requisition instead.
					if (this._Requisition.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the write and Changed after it, so a change
					// tracker sees the old value first and the new value second.
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
				}
			}
		}
		
		/// <summary>
		/// Unlike eDM_Requisition_ID, this setter has no guard, because ORD is not part of the
		/// Requisition association.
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
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="NVarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int")]
		public System.Nullable<int> ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REQDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> REQDATE
		{
			get
			{
				return this._REQDATE;
			}
			set
			{
				if ((this._REQDATE != value))
				{
					this.SendPropertyChanging();
					this._REQDATE = value;
					this.SendPropertyChanged("REQDATE");
				}
			}
		}
		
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
		/// Decimal(19,5) holds up to 14 digits before the point and 5 after, for example
		/// 12345678901234.12345.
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
				if ((this._QUANTITY != value))
				{
					this.SendPropertyChanging();
					this._QUANTITY = value;
					this.SendPropertyChanged("QUANTITY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTDCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal EXTDCOST
		{
			get
			{
				return this._EXTDCOST;
			}
			set
			{
				if ((this._EXTDCOST != value))
				{
					this.SendPropertyChanging();
					this._EXTDCOST = value;
					this.SendPropertyChanged("EXTDCOST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OREXTCST", DbType="Decimal(19,5) NOT NULL")]
		public decimal OREXTCST
		{
			get
			{
				return this._OREXTCST;
			}
			set
			{
				if ((this._OREXTCST != value))
				{
					this.SendPropertyChanging();
					this._OREXTCST = value;
					this.SendPropertyChanged("OREXTCST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UOFM", DbType="NVarChar(8)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNITCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal UNITCOST
		{
			get
			{
				return this._UNITCOST;
			}
			set
			{
				if ((this._UNITCOST != value))
				{
					this.SendPropertyChanging();
					this._UNITCOST = value;
					this.SendPropertyChanged("UNITCOST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="NVarChar(255)")]
		public string eDM_Document_Path
		{
			get
			{
				return this._eDM_Document_Path;
			}
			set
			{
				if ((this._eDM_Document_Path != value))
				{
					this.SendPropertyChanging();
					this._eDM_Document_Path = value;
					this.SendPropertyChanged("eDM_Document_Path");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrency", DbType="Int")]
		public System.Nullable<int> DPCurrency
		{
			get
			{
				return this._DPCurrency;
			}
			set
			{
				if ((this._DPCurrency != value))
				{
					this.SendPropertyChanging();
					this._DPCurrency = value;
					this.SendPropertyChanged("DPCurrency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrencyOriginating", DbType="Int")]
		public System.Nullable<int> DPCurrencyOriginating
		{
			get
			{
				return this._DPCurrencyOriginating;
			}
			set
			{
				if ((this._DPCurrencyOriginating != value))
				{
					this.SendPropertyChanging();
					this._DPCurrencyOriginating = value;
					this.SendPropertyChanged("DPCurrencyOriginating");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPQuantity", DbType="Int")]
		public System.Nullable<int> DPQuantity
		{
			get
			{
				return this._DPQuantity;
			}
			set
			{
				if ((this._DPQuantity != value))
				{
					this.SendPropertyChanging();
					this._DPQuantity = value;
					this.SendPropertyChanged("DPQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> TaxAmount
		{
			get
			{
				return this._TaxAmount;
			}
			set
			{
				if ((this._TaxAmount != value))
				{
					this.SendPropertyChanging();
					this._TaxAmount = value;
					this.SendPropertyChanged("TaxAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginatingTaxAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> OriginatingTaxAmount
		{
			get
			{
				return this._OriginatingTaxAmount;
			}
			set
			{
				if ((this._OriginatingTaxAmount != value))
				{
					this.SendPropertyChanging();
					this._OriginatingTaxAmount = value;
					this.SendPropertyChanged("OriginatingTaxAmount");
				}
			}
		}
		
		/// <summary>
		/// VarChar rather than NVarChar, so this column stores non-Unicode text, unlike the
		/// NVarChar columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemTaxScheduleID", DbType="VarChar(15)")]
		public string ItemTaxScheduleID
		{
			get
			{
				return this._ItemTaxScheduleID;
			}
			set
			{
				if ((this._ItemTaxScheduleID != value))
				{
					this.SendPropertyChanging();
					this._ItemTaxScheduleID = value;
					this.SendPropertyChanged("ItemTaxScheduleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiteTaxScheduleID", DbType="VarChar(15)")]
		public string SiteTaxScheduleID
		{
			get
			{
				return this._SiteTaxScheduleID;
			}
			set
			{
				if ((this._SiteTaxScheduleID != value))
				{
					this.SendPropertyChanging();
					this._SiteTaxScheduleID = value;
					this.SendPropertyChanged("SiteTaxScheduleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> BudgetAmount
		{
			get
			{
				return this._BudgetAmount;
			}
			set
			{
				if ((this._BudgetAmount != value))
				{
					this.SendPropertyChanging();
					this._BudgetAmount = value;
					this.SendPropertyChanged("BudgetAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrigBudgetAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> OrigBudgetAmount
		{
			get
			{
				return this._OrigBudgetAmount;
			}
			set
			{
				if ((this._OrigBudgetAmount != value))
				{
					this.SendPropertyChanging();
					this._OrigBudgetAmount = value;
					this.SendPropertyChanged("OrigBudgetAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxDetail", DbType="VarChar(15)")]
		public string TaxDetail
		{
			get
			{
				return this._TaxDetail;
			}
			set
			{
				if ((this._TaxDetail != value))
				{
					this.SendPropertyChanging();
					this._TaxDetail = value;
					this.SendPropertyChanged("TaxDetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionLine_RequisitionLineComments", Storage="_RequisitionLineComments", ThisKey="eDM_Requisition_ID,ORD", OtherKey="eDM_Requisition_ID,ORD")]
		public EntitySet<RequisitionLineComments> RequisitionLineComments
		{
			get
			{
				return this._RequisitionLineComments;
			}
			set
			{
				// Assign replaces the set's contents with the given items rather than swapping the
				// EntitySet object, so the attach/detach callbacks still fire for items added or
				// removed.
				this._RequisitionLineComments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionLine_RequisitionApprovals", Storage="_RequisitionApprovals", ThisKey="eDM_Requisition_ID,ORD", OtherKey="eDM_Requisition_ID,ORD")]
		public EntitySet<RequisitionApprovals> RequisitionApprovals
		{
			get
			{
				return this._RequisitionApprovals;
			}
			set
			{
				this._RequisitionApprovals.Assign(value);
			}
		}
		
		/// <summary>
		/// The parent side of the link. DeleteOnNull means that setting this to null marks the line
		/// for deletion when changes are submitted, rather than leaving a line without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Requisition_RequisitionLine", Storage="_Requisition", ThisKey="eDM_Requisition_ID", OtherKey="eDM_Requisition_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Requisition Requisition
		{
			get
			{
				return this._Requisition.Entity;
			}
			set
			{
				Requisition previousValue = this._Requisition.Entity;
				// The setter runs when the parent differs or when nothing has been loaded or
				// assigned yet. So a first assignment of null on a new line still runs, setting
				// the key to null and marking the reference as assigned.
				if (((previousValue != value) 
							|| (this._Requisition.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Trace: a line under parent "R1" being moved to "R2" leaves
					// R1.RequisitionLines here, joins R2.RequisitionLines below, and ends with
					// _eDM_Requisition_ID = "R2".
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection changes, so
						// by the time that collection is altered this line no longer points at it.
						this._Requisition.Entity = null;
						previousValue.RequisitionLines.Remove(this);
					}
					this._Requisition.Entity = value;
					if ((value != null))
					{
						value.RequisitionLines.Add(this);
						// Writes the backing field and not the property, because the property's
						// guard would throw now that the reference holds a value.
						this._eDM_Requisition_ID = value.eDM_Requisition_ID;
					}
					else
					{
						// With no parent the foreign key becomes null, which a NOT NULL key column
						// cannot store if the line is saved in this state.
						this._eDM_Requisition_ID = default(string);
					}
					this.SendPropertyChanged("Requisition");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no one is subscribed; otherwise it passes the shared empty-name
		/// arguments. It is virtual, so a derived class can add its own handling.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds new arguments on each call so they can carry
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when a comment is added to RequisitionLineComments. It raises Changing on this
		/// line, then sets the comment's back reference to this line.
		/// </summary>
		private void attach_RequisitionLineComments(RequisitionLineComments entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionLine = this;
		}
		
		/// <summary>
		/// Called when a comment is removed from the set; it clears the comment's back reference so
		/// the comment no longer points at this line.
		/// </summary>
		private void detach_RequisitionLineComments(RequisitionLineComments entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionLine = null;
		}
		
		/// <summary>
		/// Does the same as the comment callback, but for approvals added to RequisitionApprovals.
		/// </summary>
		private void attach_RequisitionApprovals(RequisitionApprovals entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionLine = this;
		}
		
		/// <summary>
		/// Clears an approval's back reference when the approval leaves the set, mirroring the
		/// comment detach above.
		/// </summary>
		private void detach_RequisitionApprovals(RequisitionApprovals entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionLine = null;
		}
	}
}
#pragma warning restore 1591
