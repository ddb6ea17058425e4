/*
 * Maps the row of dbo.eDM00054 for LINQ to SQL, with each option a SmallInt NOT NULL column held
 * in a short field. Setters raise PropertyChanging before a real change and PropertyChanged after
 * it, which is how a tracking DataContext learns the row was modified, so values must go through
 * the setters. Warning 1591 (missing XML comment) is switched off for the public members.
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
	/// The modules and options switched on for the installation (one row).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00054")]
	public partial class eDM00054 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every setter so PropertyChanging allocates nothing; the same instance is used
		/// whichever option changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// NOT NULL columns map to plain short, so a field is never null; on a new instance every
		/// option is 0 until it is set or loaded.
		/// </summary>
		private short _eDMOption;
		
		private short _eDMInvoiceOption;
		
		private short _eDMExpenseOption;
		
		private short _eDMSalesOption;
		
		private short _eDMMarketPlaceOption;
		
		private short _eDMTimesheetOption;
		
		private short _eDMSalesMapping;
		
		private short _eDM_Show_Receipts;
		
		private short _eDM_Cancel_PO;
		
		private short _eDM_Cancel_Incomplete;
		
		private short _eDM_Cancel_Incomplete_Op;
		
		private short _eDM_Pick_Approver;
		
		private short _eDM_Site_Restriction;
		
		/// <summary>
		/// Does nothing. LINQ to SQL calls it when reading a row and then fills the fields named by
		/// each Storage setting directly, so loading raises no change events.
		/// </summary>
		public eDM00054()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMOption", DbType="SmallInt NOT NULL")]
		public short eDMOption
		{
			get
			{
				return this._eDMOption;
			}
			set
			{
				// Equal values raise no events; setting eDMOption from 1 to 1, for example, leaves
				// the row unmodified in the context.
				if ((this._eDMOption != value))
				{
					// Changing fires while the field still holds the old value, so a tracking
					// context can capture the original before it is overwritten.
					this.SendPropertyChanging();
					this._eDMOption = value;
					this.SendPropertyChanged("eDMOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMInvoiceOption", DbType="SmallInt NOT NULL")]
		public short eDMInvoiceOption
		{
			get
			{
				return this._eDMInvoiceOption;
			}
			set
			{
				if ((this._eDMInvoiceOption != value))
				{
					this.SendPropertyChanging();
					this._eDMInvoiceOption = value;
					this.SendPropertyChanged("eDMInvoiceOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMExpenseOption", DbType="SmallInt NOT NULL")]
		public short eDMExpenseOption
		{
			get
			{
				return this._eDMExpenseOption;
			}
			set
			{
				if ((this._eDMExpenseOption != value))
				{
					this.SendPropertyChanging();
					this._eDMExpenseOption = value;
					this.SendPropertyChanged("eDMExpenseOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMSalesOption", DbType="SmallInt NOT NULL")]
		public short eDMSalesOption
		{
			get
			{
				return this._eDMSalesOption;
			}
			set
			{
				if ((this._eDMSalesOption != value))
				{
					this.SendPropertyChanging();
					this._eDMSalesOption = value;
					this.SendPropertyChanged("eDMSalesOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMMarketPlaceOption", DbType="SmallInt NOT NULL")]
		public short eDMMarketPlaceOption
		{
			get
			{
				return this._eDMMarketPlaceOption;
			}
			set
			{
				if ((this._eDMMarketPlaceOption != value))
				{
					this.SendPropertyChanging();
					this._eDMMarketPlaceOption = value;
					this.SendPropertyChanged("eDMMarketPlaceOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMTimesheetOption", DbType="SmallInt NOT NULL")]
		public short eDMTimesheetOption
		{
			get
			{
				return this._eDMTimesheetOption;
			}
			set
			{
				if ((this._eDMTimesheetOption != value))
				{
					this.SendPropertyChanging();
					this._eDMTimesheetOption = value;
					this.SendPropertyChanged("eDMTimesheetOption");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMSalesMapping", DbType="SmallInt NOT NULL")]
		public short eDMSalesMapping
		{
			get
			{
				return this._eDMSalesMapping;
			}
			set
			{
				if ((this._eDMSalesMapping != value))
				{
					this.SendPropertyChanging();
					this._eDMSalesMapping = value;
					this.SendPropertyChanged("eDMSalesMapping");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Show_Receipts", DbType="SmallInt NOT NULL")]
		public short eDM_Show_Receipts
		{
			get
			{
				return this._eDM_Show_Receipts;
			}
			set
			{
				if ((this._eDM_Show_Receipts != value))
				{
					this.SendPropertyChanging();
					this._eDM_Show_Receipts = value;
					this.SendPropertyChanged("eDM_Show_Receipts");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Cancel_PO", DbType="SmallInt NOT NULL")]
		public short eDM_Cancel_PO
		{
			get
			{
				return this._eDM_Cancel_PO;
			}
			set
			{
				if ((this._eDM_Cancel_PO != value))
				{
					this.SendPropertyChanging();
					this._eDM_Cancel_PO = value;
					this.SendPropertyChanged("eDM_Cancel_PO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Cancel_Incomplete", DbType="SmallInt NOT NULL")]
		public short eDM_Cancel_Incomplete
		{
			get
			{
				return this._eDM_Cancel_Incomplete;
			}
			set
			{
				if ((this._eDM_Cancel_Incomplete != value))
				{
					this.SendPropertyChanging();
					this._eDM_Cancel_Incomplete = value;
					this.SendPropertyChanged("eDM_Cancel_Incomplete");
				}
			}
		}
		
		/// <summary>
		/// A column of its own beside eDM_Cancel_Incomplete; writing one leaves the other
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Cancel_Incomplete_Op", DbType="SmallInt NOT NULL")]
		public short eDM_Cancel_Incomplete_Op
		{
			get
			{
				return this._eDM_Cancel_Incomplete_Op;
			}
			set
			{
				if ((this._eDM_Cancel_Incomplete_Op != value))
				{
					this.SendPropertyChanging();
					this._eDM_Cancel_Incomplete_Op = value;
					this.SendPropertyChanged("eDM_Cancel_Incomplete_Op");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Pick_Approver", DbType="SmallInt NOT NULL")]
		public short eDM_Pick_Approver
		{
			get
			{
				return this._eDM_Pick_Approver;
			}
			set
			{
				if ((this._eDM_Pick_Approver != value))
				{
					this.SendPropertyChanging();
					this._eDM_Pick_Approver = value;
					this.SendPropertyChanged("eDM_Pick_Approver");
				}
			}
		}
		
		/// <summary>
		/// short spans -32768 to 32767. A value outside that range cannot be assigned without a
		/// cast, and an unchecked cast wraps, so (short)40000 is stored as -25536.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Site_Restriction", DbType="SmallInt NOT NULL")]
		public short eDM_Site_Restriction
		{
			get
			{
				return this._eDM_Site_Restriction;
			}
			set
			{
				if ((this._eDM_Site_Restriction != value))
				{
					this.SendPropertyChanging();
					this._eDM_Site_Restriction = value;
					this.SendPropertyChanged("eDM_Site_Restriction");
				}
			}
		}
		
		/// <summary>
		/// Subscribed to by a tracking DataContext; with no subscriber, the Send methods below do
		/// nothing.
		/// </summary>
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
				// Unlike the changing args, a new object carrying the property name is built on
				// each call. The string passed must match the property name exactly, for example
				// "eDM_Site_Restriction", for listeners that react by name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
