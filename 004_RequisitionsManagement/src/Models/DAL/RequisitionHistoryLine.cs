/*
 * Maps dbo.eDM30401 for LINQ to SQL: one requisition line keyed by requisition ID and ORD, holding
 * vendor, item, account index, project, date, location, currency, quantity, cost, tax and
 * document-path columns. Each scalar setter returns if unchanged, raises PropertyChanging, writes
 * its field, then raises PropertyChanged. The line points up to one RequisitionHistory through
 * eDM_Requisition_ID, and down to a set of RequisitionHistoryApprovals matched on both key parts.
 * The parent setter and the attach/detach callbacks keep both ends of each link and the
 * foreign-key field in step.
 */
namespace RequisitionsManagement.Models.DAL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM30401")]
    public class RequisitionHistoryLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		/// <summary>
		/// A single shared empty-name args instance is reused for every PropertyChanging call on
		/// every line.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Serves both as part of the primary key and as the foreign key to the parent. The
		/// RequisitionHistory setter writes this field directly rather than through the guarded
		/// property.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		/// <summary>
		/// Second part of the composite key. It is also half of the approvals association key, so
		/// changing it changes which approvals belong to this line.
		/// </summary>
		private int _ORD;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		private string _ITEMNMBR;
		
		private string _ITEMDESC;
		
		private int _ACTINDX;
		
		private string _PAPROJNUMBER;
		
		private string _PACOSTCATID;
		
		/// <summary>
		/// Not nullable and mapped to DateTime NOT NULL, so it must be set before insert.
		/// DateTime's default value of year 1 is below SQL Server DateTime's 1753 minimum and
		/// cannot be stored.
		/// </summary>
		private System.DateTime _REQDATE;
		
		private string _LOCNCODE;
		
		private string _CURNCYID;
		
		/// <summary>
		/// The Decimal(19,5) columns keep at most five decimal places.
		/// </summary>
		private decimal _QUANTITY;
		
		private decimal _EXTDCOST;
		
		private decimal _OREXTCST;
		
		private string _UOFM;
		
		private decimal _UNITCOST;
		
		private string _eDM_Document_Path;
		
		/// <summary>
		/// These three nullable Int columns map SQL NULL to a null value rather than zero.
		/// </summary>
		private System.Nullable<int> _DPCurrency;
		
		private System.Nullable<int> _DPCurrencyOriginating;
		
		private System.Nullable<int> _DPQuantity;
		
		/// <summary>
		/// Nullable, unlike the cost columns, so a null here (no stored amount) is distinct from a
		/// zero tax.
		/// </summary>
		private System.Nullable<decimal> _TaxAmount;
		
		private System.Nullable<decimal> _OriginatingTaxAmount;
		
		/// <summary>
		/// Nullable VarChar rather than NVarChar, unlike the other string columns of this type.
		/// </summary>
		private string _ItemTaxScheduleID;
		
		private string _SiteTaxScheduleID;
		
		private EntitySet<RequisitionHistoryApprovals> _RequisitionHistoryApprovals;

		private EntityRef<RequisitionHistory> _RequisitionHistory;

		public RequisitionHistoryLine()
		{
			// The callbacks fire whenever an approval enters or leaves this collection, so adding
			// one here also sets its back-reference to this line without a separate call.
			this._RequisitionHistoryApprovals = new EntitySet<RequisitionHistoryApprovals>(new Action<RequisitionHistoryApprovals>(this.attach_RequisitionHistoryApprovals), new Action<RequisitionHistoryApprovals>(this.detach_RequisitionHistoryApprovals));

			// Starts with nothing loaded or assigned, so HasLoadedOrAssignedValue is false. Until
			// a parent is loaded or set, eDM_Requisition_ID can still be written directly.
			this._RequisitionHistory = default(EntityRef<RequisitionHistory>);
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
					// Once a parent is loaded or assigned, the key may change only through the
					// RequisitionHistory property, so the key and the reference cannot disagree.
					// For example, a line loaded with parent "R1" throws here if given "R2";
					// assigning the R2 parent object instead copies its ID.
					if (this._RequisitionHistory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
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
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int NOT NULL")]
		public int ACTINDX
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAPROJNUMBER", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REQDATE", DbType="DateTime NOT NULL")]
		public System.DateTime REQDATE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOCNCODE", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Approvals are matched on both eDM_Requisition_ID and ORD. An approval belongs to one
		/// particular line, not to the whole requisition.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionHistoryLine_RequisitionHistoryApprovals", Storage="_RequisitionHistoryApprovals", ThisKey="eDM_Requisition_ID,ORD", OtherKey="eDM_Requisition_ID,ORD")]
		public EntitySet<RequisitionHistoryApprovals> RequisitionHistoryApprovals
		{
			get
			{
				return this._RequisitionHistoryApprovals;
			}
			set
			{
				// Assign refills the existing set from value rather than replacing the set object,
				// so the attach/detach callbacks wired in the constructor stay in place.
				this._RequisitionHistoryApprovals.Assign(value);
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this to null marks the line for deletion on SubmitChanges
		/// instead of leaving it orphaned. DeleteRule only describes the database's cascade; LINQ
		/// to SQL does not cascade deletes itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionHistory_RequisitionHistoryLine", Storage="_RequisitionHistory", ThisKey="eDM_Requisition_ID", OtherKey="eDM_Requisition_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public RequisitionHistory RequisitionHistory
		{
			get
			{
				return this._RequisitionHistory.Entity;
			}
			set
			{
				RequisitionHistory previousValue = this._RequisitionHistory.Entity;
				// Proceeds when the parent differs, or when nothing has been loaded or assigned
				// yet. This way even a first assignment equal to the current (null) entity is
				// recorded and notified.
				if (((previousValue != value) 
							|| (this._RequisitionHistory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Entity is cleared before the line leaves the old parent's collection, so a
					// re-entrant call to this setter from that collection finds no previous parent
					// to remove from again.
					if ((previousValue != null))
					{
						this._RequisitionHistory.Entity = null;
						previousValue.RequisitionHistoryLines.Remove(this);
					}
					this._RequisitionHistory.Entity = value;
					if ((value != null))
					{
						// The key is copied straight into the field because the eDM_Requisition_ID
						// setter would now throw, with a value assigned. A parent with ID "R1"
						// leaves this line's key as "R1".
						value.RequisitionHistoryLines.Add(this);
						this._eDM_Requisition_ID = value.eDM_Requisition_ID;
					}
					else
					{
						// Clearing the parent also nulls the foreign key, and with DeleteOnNull
						// the line is then deleted when changes are submitted.
						this._eDM_Requisition_ID = default(string);
					}
					this.SendPropertyChanged("RequisitionHistory");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised by every scalar and association change and by both approval callbacks, before
		/// state is altered.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an approval is added to this line's set. It signals that this line is
		/// changing, then points the approval back at this line so both ends agree.
		/// </summary>
		private void attach_RequisitionHistoryApprovals(RequisitionHistoryApprovals entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionHistoryLine = this;
		}
		
		/// <summary>
		/// Counterpart for removal: it clears the approval's reference to this line, so whatever
		/// the approval's own setter does with a null line applies.
		/// </summary>
		private void detach_RequisitionHistoryApprovals(RequisitionHistoryApprovals entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionHistoryLine = null;
		}
	}
}
