/*
 * Maps a LINQ to SQL entity onto the dbo.eDM30400 table, with one property per column plus a
 * one-to-many link to RequisitionHistoryLine rows. Each column setter compares the new value with
 * the stored field, raises PropertyChanging, writes the field and then raises PropertyChanged.
 * Assigning an equal value raises neither event. The constructor builds the child-line EntitySet
 * with attach and detach callbacks. Those callbacks point each added line's RequisitionHistory at
 * this object and clear it on removal, so both ends of the link stay in step.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// LINQ to SQL change tracking listens to the INotifyPropertyChanging and
	/// INotifyPropertyChanged events raised by the setters below, so a setter that skips them would
	/// leave an edit unnoticed.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM30400")]
	public class RequisitionHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance with an empty property name is shared by every PropertyChanging
		/// raise, so listeners never learn which property is about to change, and no allocation is
		/// made per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Requisition_ID;
		
		private int _DOCTYPE;
		
		private System.DateTime _DOCDATE;
		
		private decimal _SUBTOTAL;
		
		private decimal _ORSUBTOT;
		
		private string _CURNCYID;
		
		private int _Status;
		
		private string _eDM_Document_Path;
		
		private string _INTERID;
		
		private string _USERID;
		
		private System.Nullable<decimal> _TaxAmount;
		
		private System.Nullable<decimal> _OriginatingTaxAmount;
		
		private string _TaxScheduleID;
		
		/// <summary>
		/// Holds the related history lines, keyed on eDM_Requisition_ID on both sides, as declared
		/// on the RequisitionHistoryLines property.
		/// </summary>
		private EntitySet<RequisitionHistoryLine> _RequisitionHistoryLines;

		public RequisitionHistory()
		{
			// EntitySet invokes the first delegate when a line is added and the second when one is
			// removed, so the lines' back-references are kept by these callbacks rather than by
			// callers.
			this._RequisitionHistoryLines = new EntitySet<RequisitionHistoryLine>(new Action<RequisitionHistoryLine>(this.attach_RequisitionHistoryLines), new Action<RequisitionHistoryLine>(this.detach_RequisitionHistoryLines));
		}

		#region Properties
		/// <summary>
		/// Primary key column, limited to 21 characters and not nullable in the database.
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
				// String != compares by value, so assigning an equal string raises no events,
				// while null versus an empty string counts as a change.
				if ((this._eDM_Requisition_ID != value))
				{
					// Changing must fire before the field is written and Changed after it, so
					// listeners see the old value first and the new one second.
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="Int NOT NULL")]
		public int DOCTYPE
		{
			get
			{
				return this._DOCTYPE;
			}
			set
			{
				if ((this._DOCTYPE != value))
				{
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCDATE", DbType="DateTime NOT NULL")]
		public System.DateTime DOCDATE
		{
			get
			{
				return this._DOCDATE;
			}
			set
			{
				if ((this._DOCDATE != value))
				{
					this.SendPropertyChanging();
					this._DOCDATE = value;
					this.SendPropertyChanged("DOCDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(19,5) NOT NULL")]
		public decimal SUBTOTAL
		{
			get
			{
				return this._SUBTOTAL;
			}
			set
			{
				if ((this._SUBTOTAL != value))
				{
					this.SendPropertyChanging();
					this._SUBTOTAL = value;
					this.SendPropertyChanged("SUBTOTAL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORSUBTOT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORSUBTOT
		{
			get
			{
				return this._ORSUBTOT;
			}
			set
			{
				if ((this._ORSUBTOT != value))
				{
					this.SendPropertyChanging();
					this._ORSUBTOT = value;
					this.SendPropertyChanged("ORSUBTOT");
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
		/// Nullable != is lifted: null to null raises nothing, but null to 0 or 0 to null raises
		/// both events.
		/// </summary>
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
		/// Unlike the other text columns, this one is VarChar and has no CanBeNull=false, so null
		/// is an accepted value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxScheduleID", DbType="VarChar(15)")]
		public string TaxScheduleID
		{
			get
			{
				return this._TaxScheduleID;
			}
			set
			{
				if ((this._TaxScheduleID != value))
				{
					this.SendPropertyChanging();
					this._TaxScheduleID = value;
					this.SendPropertyChanged("TaxScheduleID");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey both name eDM_Requisition_ID, so a line belongs to this requisition
		/// when its column of that name matches this object's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionHistory_RequisitionHistoryLine", Storage="_RequisitionHistoryLines", ThisKey="eDM_Requisition_ID", OtherKey="eDM_Requisition_ID")]
		public EntitySet<RequisitionHistoryLine> RequisitionHistoryLines
		{
			get
			{
				return this._RequisitionHistoryLines;
			}
			set
			{
				// Assign keeps the same EntitySet instance and replaces its contents with the
				// given lines, so the callbacks wired in the constructor stay in place.
				this._RequisitionHistoryLines.Assign(value);
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is subscribed, and is virtual so a derived entity can
		/// change how notification is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this builds fresh event args each call so the listener
		/// receives the actual property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
				
		/// <summary>
		/// Raises PropertyChanging on this parent before assigning the line's RequisitionHistory to
		/// this object, so adding a line reports the parent as changing too.
		/// </summary>
		private void attach_RequisitionHistoryLines(RequisitionHistoryLine entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionHistory = this;
		}
		
		/// <summary>
		/// Clears the line's RequisitionHistory reference after raising PropertyChanging on this
		/// parent, mirroring the attach callback for lines taken out of the set.
		/// </summary>
		private void detach_RequisitionHistoryLines(RequisitionHistoryLine entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionHistory = null;
		}
	}
}
#pragma warning restore 1591
