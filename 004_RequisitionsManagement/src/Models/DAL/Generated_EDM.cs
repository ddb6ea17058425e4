/*
 * Maps three SQL tables to LINQ to SQL entity classes: a Sale header, plus its external and
 * internal comment rows, each comment keyed by the sale's ID and a comment number. Every column
 * property works the same way: it skips equal writes, raises PropertyChanging before the field
 * changes and raises PropertyChanged after, so a DataContext can snapshot original values and
 * track edits. Each side of a Sale–comment link keeps the other side in step. Setting a comment's
 * Sale adds the comment to that sale's set and copies the key, while adding to or removing from
 * the set calls back into the comment's Sale setter. Each setter assigns its field before making
 * these cross-calls, which stops the two setters from calling each other forever.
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

	/// <summary>
	/// A header row keyed by eDM_Sales_ID alone; its comment sets and lines join on that same
	/// column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10300")]
	public class Sale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise, so no argument object is allocated per write;
		/// its empty name tells listeners that the entity is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _DOCTYPE;
		
		private string _CUSTNMBR;
		
		private string _CURNCYID;
		
		private string _CSTPONBR;
		
		/// <summary>
		/// DOCDATE, DUEDATE and GLPOSTDT map to SQL datetime NOT NULL columns. A value left at
		/// DateTime's default (year 1) is below SQL datetime's range, which starts in 1753, so each
		/// needs a real date before insert.
		/// </summary>
		private System.DateTime _DOCDATE;
		
		private System.DateTime _DUEDATE;
		
		private System.DateTime _GLPOSTDT;
		
		/// <summary>
		/// Both subtotals map to Decimal(19,5), which holds up to 14 digits before the point and 5
		/// after; values with more fractional digits are not stored exactly.
		/// </summary>
		private decimal _SUBTOTAL;
		
		private decimal _ORSUBTOT;

		private int _Status;

		private string _eDM_Document_Path;
		
		private string _INTERID;
		
		private string _USERID;
		
		/// <summary>
		/// Nullable because the tax columns allow NULL. The setter's lifted != treats null and null
		/// as equal but null and 0 as different, so changing null to 0 raises both events.
		/// </summary>
		private System.Nullable<decimal> _TaxAmount;
		
		private System.Nullable<decimal> _OriginatingTaxAmount;
		
		private string _TaxScheduleID;
		
		/// <summary>
		/// Created in the constructor with attach/detach callbacks, so these set fields are never
		/// null on an instance built through it.
		/// </summary>
		private EntitySet<SalesExternalComment> _SalesExternalComments;
		
		private EntitySet<SalesInternalComment> _SalesInternalComments;

		private EntitySet<SaleLine> _SaleLines;
		
		/// <summary>
		/// Starts as a default EntityRef with nothing loaded or assigned. The SaleUDF setter relies
		/// on this to let its first assignment through, even when the value is null.
		/// </summary>
		private EntityRef<SaleUDF> _SaleUDF;
		
		public Sale()
		{
			// These callbacks run whenever an item is added to or removed from the set, including
			// through Assign, and set the item's Sale so the child side follows the collection.
			this._SalesExternalComments = new EntitySet<SalesExternalComment>(new Action<SalesExternalComment>(this.attach_SalesExternalComments), new Action<SalesExternalComment>(this.detach_SalesExternalComments));
			this._SalesInternalComments = new EntitySet<SalesInternalComment>(new Action<SalesInternalComment>(this.attach_SalesInternalComments), new Action<SalesInternalComment>(this.detach_SalesInternalComments));
			this._SaleLines = new EntitySet<SaleLine>(new Action<SaleLine>(this.attach_SaleLines), new Action<SaleLine>(this.detach_SaleLines));
			this._SaleUDF = default(EntityRef<SaleUDF>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Sales_ID
		{
			get
			{
				return this._eDM_Sales_ID;
			}
			set
			{
				// A write of an equal value returns without raising events, so the change tracker
				// sees only real changes; string != compares contents, not references.
				if ((this._eDM_Sales_ID != value))
				{
					// Raised before the field is overwritten, so a listener that copies the
					// entity's current state captures the old value.
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._CUSTNMBR = value;
					this.SendPropertyChanged("CUSTNMBR");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CSTPONBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string CSTPONBR
		{
			get
			{
				return this._CSTPONBR;
			}
			set
			{
				if ((this._CSTPONBR != value))
				{
					this.SendPropertyChanging();
					this._CSTPONBR = value;
					this.SendPropertyChanged("CSTPONBR");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUEDATE", DbType="DateTime NOT NULL")]
		public System.DateTime DUEDATE
		{
			get
			{
				return this._DUEDATE;
			}
			set
			{
				if ((this._DUEDATE != value))
				{
					this.SendPropertyChanging();
					this._DUEDATE = value;
					this.SendPropertyChanged("DUEDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLPOSTDT", DbType="DateTime NOT NULL")]
		public System.DateTime GLPOSTDT
		{
			get
			{
				return this._GLPOSTDT;
			}
			set
			{
				if ((this._GLPOSTDT != value))
				{
					this.SendPropertyChanging();
					this._GLPOSTDT = value;
					this.SendPropertyChanged("GLPOSTDT");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SalesExternalComment", Storage="_SalesExternalComments", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID")]
		public EntitySet<SalesExternalComment> SalesExternalComments
		{
			get
			{
				return this._SalesExternalComments;
			}
			set
			{
				// Assign replaces the set's contents with the given items instead of swapping out
				// the EntitySet object, so the attach and detach callbacks registered in the
				// constructor keep running for the new members.
				this._SalesExternalComments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SalesInternalComment", Storage="_SalesInternalComments", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID")]
		public EntitySet<SalesInternalComment> SalesInternalComments
		{
			get
			{
				return this._SalesInternalComments;
			}
			set
			{
				this._SalesInternalComments.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SaleLine", Storage="_SaleLines", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID")]
		public EntitySet<SaleLine> SaleLines
		{
			get
			{
				return this._SaleLines;
			}
			set
			{
				this._SaleLines.Assign(value);
			}
		}
		
		/// <summary>
		/// A one-to-one link where Sale holds no foreign key (IsForeignKey=false); the matching row
		/// is found by an equal eDM_Sales_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SaleUDF", Storage="_SaleUDF", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID", IsUnique=true, IsForeignKey=false)]
		public SaleUDF SaleUDF
		{
			get
			{
				return this._SaleUDF.Entity;
			}
			set
			{
				SaleUDF previousValue = this._SaleUDF.Entity;
				// The second test lets the very first assignment through. On a new Sale,
				// previousValue and value can both be null, yet the ref has never been assigned,
				// so the setter still runs and marks it assigned.
				if (((previousValue != value) 
							|| (this._SaleUDF.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The ref is cleared before the old SaleUDF's Sale is set to null. If that
					// setter calls back into this one, previousValue and value are both null and
					// the ref is already assigned, so nothing more happens.
					if ((previousValue != null))
					{
						this._SaleUDF.Entity = null;
						previousValue.Sale = null;
					}
					this._SaleUDF.Entity = value;
					if ((value != null))
					{
						// The back-reference is set only after _SaleUDF.Entity already holds the
						// new value, so any call back into this setter sees no change.
						value.Sale = this;
					}
					this.SendPropertyChanged("SaleUDF");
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
		
		/// <summary>
		/// Allocates a new args object on each call because, unlike the changing case, the property
		/// name is carried.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a comment enters SalesExternalComments. Trace: comment.Sale = sale stores sale
		/// in comment._Sale, then Add calls this method, whose entity.Sale = this finds
		/// previousValue equal and the ref assigned, so it does nothing more.
		/// </summary>
		private void attach_SalesExternalComments(SalesExternalComment entity)
		{
			this.SendPropertyChanging();
			entity.Sale = this;
		}
		
		/// <summary>
		/// Runs on Remove or Assign. Setting Sale to null clears the comment's key, and because the
		/// association is DeleteOnNull, LINQ to SQL deletes that comment row at SubmitChanges.
		/// </summary>
		private void detach_SalesExternalComments(SalesExternalComment entity)
		{
			this.SendPropertyChanging();
			entity.Sale = null;
		}
		
		private void attach_SalesInternalComments(SalesInternalComment entity)
		{
			this.SendPropertyChanging();
			entity.Sale = this;
		}
		
		private void detach_SalesInternalComments(SalesInternalComment entity)
		{
			this.SendPropertyChanging();
			entity.Sale = null;
		}

		/// <summary>
		/// The same attach and detach pattern for SaleLines, setting each line's Sale to this sale
		/// or to null.
		/// </summary>
		private void attach_SaleLines(SaleLine entity)
		{
			this.SendPropertyChanging();
			entity.Sale = this;
		}
		
		private void detach_SaleLines(SaleLine entity)
		{
			this.SendPropertyChanging();
			entity.Sale = null;
		}
	}
	
	/// <summary>
	/// A composite key of eDM_Sales_ID and CommentID, so comment numbers need to be unique only
	/// within one sale.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_SalesExternalComments")]
	public class SalesExternalComment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _CommentID;
		
		private string _USERID;
		
		private System.DateTime _DateTimeEntered;
		
		private string _Note;
		
		/// <summary>
		/// Set only through the Sale property; once it holds a loaded or assigned value, the key
		/// property refuses direct changes.
		/// </summary>
		private EntityRef<Sale> _Sale;
		
		public SalesExternalComment()
		{
			this._Sale = default(EntityRef<Sale>);
		}
		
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
					// Once a Sale is attached or loaded, the key may change only through the Sale
					// property. A direct write of a different value throws, while writing the same
					// value does nothing because the equality test comes first.
					if (this._Sale.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
				}
			}
		}
		
		/// <summary>
		/// The second half of the key. It carries no IsDbGenerated flag, so the caller must choose
		/// a number not yet used for this sale.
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
					this.SendPropertyChanging();
					this._CommentID = value;
					this.SendPropertyChanged("CommentID");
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
					this.SendPropertyChanging();
					this._DateTimeEntered = value;
					this.SendPropertyChanged("DateTimeEntered");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull=true means setting Sale to null marks this comment for deletion at
		/// SubmitChanges. DeleteRule CASCADE records the database rule that deleting a sale also
		/// deletes its comments.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SalesExternalComment", Storage="_Sale", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Sale Sale
		{
			get
			{
				return this._Sale.Entity;
			}
			set
			{
				Sale previousValue = this._Sale.Entity;
				// The same guard as the SaleUDF setter: nothing happens when the value is
				// unchanged and the ref has already been loaded or assigned.
				if (((previousValue != value) 
							|| (this._Sale.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, because Remove runs detach_SalesExternalComments,
						// which sets this Sale to null; since the field is already null and the
						// ref assigned, that nested call does nothing.
						this._Sale.Entity = null;
						previousValue.SalesExternalComments.Remove(this);
					}
					// Set before Add, so the attach callback's write of the same Sale is seen as
					// no change.
					this._Sale.Entity = value;
					if ((value != null))
					{
						value.SalesExternalComments.Add(this);
						// Writes the key field directly, bypassing the eDM_Sales_ID setter, which
						// would throw here because the ref now holds a value; no PropertyChanged
						// is raised for the key.
						this._eDM_Sales_ID = value.eDM_Sales_ID;
					}
					else
					{
						// Clearing the link sets the key to null, which the NOT NULL column cannot
						// hold, so the row must be deleted through DeleteOnNull or given a new
						// Sale before submit.
						this._eDM_Sales_ID = default(string);
					}
					this.SendPropertyChanged("Sale");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_SalesInternalComments")]
	public class SalesInternalComment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _CommentID;
		
		private string _USERID;
		
		private System.DateTime _DateTimeEntered;
		
		/// <summary>
		/// Maps to a Bit NOT NULL column and is false on a new instance until set.
		/// </summary>
		private bool _Autogenerated;
		
		private string _Note;
		
		private EntityRef<Sale> _Sale;
		
		public SalesInternalComment()
		{
			this._Sale = default(EntityRef<Sale>);
		}
		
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
					// As with the external comment, direct key changes are refused once a Sale is
					// loaded or assigned.
					if (this._Sale.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._CommentID = value;
					this.SendPropertyChanged("CommentID");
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
					this.SendPropertyChanging();
					this._DateTimeEntered = value;
					this.SendPropertyChanged("DateTimeEntered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Autogenerated", DbType="Bit NOT NULL")]
		public bool Autogenerated
		{
			get
			{
				return this._Autogenerated;
			}
			set
			{
				if ((this._Autogenerated != value))
				{
					this.SendPropertyChanging();
					this._Autogenerated = value;
					this.SendPropertyChanged("Autogenerated");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SalesInternalComment", Storage="_Sale", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Sale Sale
		{
			get
			{
				return this._Sale.Entity;
			}
			set
			{
				Sale previousValue = this._Sale.Entity;
				if (((previousValue != value) 
							|| (this._Sale.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The same ordering as the external comment: the field is cleared before
						// Remove and set before Add, so the callbacks in Sale find nothing left to
						// change.
						this._Sale.Entity = null;
						previousValue.SalesInternalComments.Remove(this);
					}
					this._Sale.Entity = value;
					if ((value != null))
					{
						value.SalesInternalComments.Add(this);
						// The key is copied from the sale at link time; this code does not carry a
						// later change to that sale's eDM_Sales_ID over to the comment.
						this._eDM_Sales_ID = value.eDM_Sales_ID;
					}
					else
					{
						this._eDM_Sales_ID = default(string);
					}
					this.SendPropertyChanged("Sale");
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
