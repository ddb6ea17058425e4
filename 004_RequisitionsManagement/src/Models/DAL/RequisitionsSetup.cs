/*
 * Maps one row of the dbo.eDM_RequisitionsSetup table to a LINQ to SQL entity: an identity key, a
 * set of Bit NOT NULL display and behaviour flags, nullable VarChar(50) label strings, and two
 * child collections linked by setupID. Every column setter follows the same order: skip if the
 * value is unchanged, call the partial Changing hook, raise PropertyChanging, store the value,
 * raise PropertyChanged with the property name, then call the partial Changed hook. The two
 * EntitySet fields are created in the constructor with attach and detach callbacks. When a child
 * is added to or removed from either set, the callback points that child's RequisitionsSetup
 * reference at this instance or clears it, so both sides of the link stay in step.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_RequisitionsSetup")]
	public partial class RequisitionsSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{

        /// <summary>
        /// One static instance is shared by every entity and every PropertyChanging event, so no
        /// new args object is allocated per call. As a result, listeners receive an empty property
        /// name on every PropertyChanging call and cannot tell which column is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Stays 0 on a new instance until an insert. The database then generates the identity
        /// value, and the AutoSync.OnInsert mapping below copies it back into this field.
        /// </summary>
        private int _setupID;

		/// <summary>
		/// The Display flags map to Bit NOT NULL columns and default to false on a new instance. An
		/// entity created in code therefore writes 0 for every flag it does not set.
		/// </summary>
		private bool _DisplayDescription;

		private bool _DisplayItemNumber;

		private bool _DisplayVendorName;

		private bool _DisplayVendorID;

		private bool _DisplayRequiredBy;

		private bool _DisplaySiteID;

		private bool _DisplayGLCode;

		private bool _DisplayGLDesc;

		private bool _DisplayProjectNumber;

		private bool _DisplayProjectName;

		private bool _DisplayCostCategory;

		private bool _DisplayCurrency;

		private bool _DisplayQuantity;

		private bool _DisplayUnitOfMeasure;

		private bool _DisplayUnitPrice;

		private bool _DisplayTotalPrice;

		private bool _DisplayBudgetAmount;

		private bool _DisplayTaxAmount;

		/// <summary>
		/// These flags share the same Bit NOT NULL mapping and false default as the Display flags.
		/// Only their names suggest which behaviour each one switches, since nothing in this class
		/// reads them.
		/// </summary>
		private bool _BudgetCheckActive;

		private bool _BudgetOverrideActive;

		private bool _AutoEmailPOToVendor;

		private bool _ApproveAllActive;

		private bool _ReceiveAllActive;

		/// <summary>
		/// The label columns are declared VarChar(50) without NOT NULL, so null is a valid stored
		/// value. A new instance starts with every label null until a setter or a load fills it.
		/// </summary>
		private string _LabelDescription;

		private string _LabelItemNumber;

		private string _LabelVendorName;

		private string _LabelVendorID;

		private string _LabelRequiredBy;

		private string _LabelSiteID;

		private string _LabelGLCode;

		private string _LabelGLDesc;

		private string _LabelProjectNumber;

		private string _LabelProjectName;

		private string _LabelCostCategory;

		private string _LabelCurrency;

		private string _LabelQuantity;

		private string _LabelUnitOfMeasure;

		private string _LabelUnitPrice;

		private string _LabelTotalPrice;

		private string _LabelBudgetAmount;

		private string _LabelTaxAmount;
		
		/// <summary>
		/// Both cost flags are mapped further down, after the labels, with the same Bit NOT NULL
		/// column type as the other flags.
		/// </summary>
		private bool _UseItemStandardCost;
		
		private bool _AllowCostOverride;

		/// <summary>
		/// Children whose setupID matches this row's setupID, per the association attributes below.
		/// The constructor creates this set and it is never replaced, so its getter does not return
		/// null.
		/// </summary>
		private EntitySet<RequisitionsSetupReceiptAllUser> _RequisitionsSetupReceiptAllUsers;

		private EntitySet<RequisitionsSetupBudget> _RequisitionsSetupBudgets;

		#region Extensibility Method Definitions
		/// <summary>
		/// Each property has a pair of optional hooks. The Changing hook receives the proposed
		/// value before the field changes, and the Changed hook runs after the field is written. If
		/// no other part of this partial class supplies a body, a hook call does nothing.
		/// </summary>
		partial void OnsetupIDChanging(int value);
		partial void OnsetupIDChanged();
		partial void OnDisplayDescriptionChanging(bool value);
		partial void OnDisplayDescriptionChanged();
		partial void OnDisplayItemNumberChanging(bool value);
		partial void OnDisplayItemNumberChanged();
		partial void OnDisplayVendorNameChanging(bool value);
		partial void OnDisplayVendorNameChanged();
		partial void OnDisplayVendorIDChanging(bool value);
		partial void OnDisplayVendorIDChanged();
		partial void OnDisplayRequiredByChanging(bool value);
		partial void OnDisplayRequiredByChanged();
		partial void OnDisplaySiteIDChanging(bool value);
		partial void OnDisplaySiteIDChanged();
		partial void OnDisplayGLCodeChanging(bool value);
		partial void OnDisplayGLCodeChanged();
		partial void OnDisplayGLDescChanging(bool value);
		partial void OnDisplayGLDescChanged();
		partial void OnDisplayProjectNumberChanging(bool value);
		partial void OnDisplayProjectNumberChanged();
		partial void OnDisplayProjectNameChanging(bool value);
		partial void OnDisplayProjectNameChanged();
		partial void OnDisplayCostCategoryChanging(bool value);
		partial void OnDisplayCostCategoryChanged();
		partial void OnDisplayCurrencyChanging(bool value);
		partial void OnDisplayCurrencyChanged();
		partial void OnDisplayQuantityChanging(bool value);
		partial void OnDisplayQuantityChanged();
		partial void OnDisplayUnitOfMeasureChanging(bool value);
		partial void OnDisplayUnitOfMeasureChanged();
		partial void OnDisplayUnitPriceChanging(bool value);
		partial void OnDisplayUnitPriceChanged();
		partial void OnDisplayTotalPriceChanging(bool value);
		partial void OnDisplayTotalPriceChanged();
		partial void OnDisplayBudgetAmountChanging(bool value);
		partial void OnDisplayBudgetAmountChanged();
		partial void OnDisplayTaxAmountChanging(bool value);
		partial void OnDisplayTaxAmountChanged();
		partial void OnBudgetCheckActiveChanging(bool value);
		partial void OnBudgetCheckActiveChanged();
		partial void OnBudgetOverrideActiveChanging(bool value);
		partial void OnBudgetOverrideActiveChanged();
		partial void OnAutoEmailPOToVendorChanging(bool value);
		partial void OnAutoEmailPOToVendorChanged();
		partial void OnApproveAllActiveChanging(bool value);
		partial void OnApproveAllActiveChanged();
		partial void OnReceiveAllActiveChanging(bool value);
		partial void OnReceiveAllActiveChanged();
		partial void OnLabelDescriptionChanging(string value);
		partial void OnLabelDescriptionChanged();
		partial void OnLabelItemNumberChanging(string value);
		partial void OnLabelItemNumberChanged();
		partial void OnLabelVendorNameChanging(string value);
		partial void OnLabelVendorNameChanged();
		partial void OnLabelVendorIDChanging(string value);
		partial void OnLabelVendorIDChanged();
		partial void OnLabelRequiredByChanging(string value);
		partial void OnLabelRequiredByChanged();
		partial void OnLabelSiteIDChanging(string value);
		partial void OnLabelSiteIDChanged();
		partial void OnLabelGLCodeChanging(string value);
		partial void OnLabelGLCodeChanged();
		partial void OnLabelGLDescChanging(string value);
		partial void OnLabelGLDescChanged();
		partial void OnLabelProjectNumberChanging(string value);
		partial void OnLabelProjectNumberChanged();
		partial void OnLabelProjectNameChanging(string value);
		partial void OnLabelProjectNameChanged();
		partial void OnLabelCostCategoryChanging(string value);
		partial void OnLabelCostCategoryChanged();
		partial void OnLabelCurrencyChanging(string value);
		partial void OnLabelCurrencyChanged();
		partial void OnLabelQuantityChanging(string value);
		partial void OnLabelQuantityChanged();
		partial void OnLabelUnitOfMeasureChanging(string value);
		partial void OnLabelUnitOfMeasureChanged();
		partial void OnLabelUnitPriceChanging(string value);
		partial void OnLabelUnitPriceChanged();
		partial void OnLabelTotalPriceChanging(string value);
		partial void OnLabelTotalPriceChanged();
		partial void OnLabelBudgetAmountChanging(string value);
		partial void OnLabelBudgetAmountChanged();
		partial void OnLabelTaxAmountChanging(string value);
		partial void OnLabelTaxAmountChanged();
		partial void OnUseItemStandardCostChanging(bool value);
		partial void OnUseItemStandardCostChanged();
		partial void OnAllowCostOverrideChanging(bool value);
		partial void OnAllowCostOverrideChanged();
		#endregion

		/// <summary>
		/// Each set must exist before any association getter or setter runs, since both use the
		/// field directly. The callbacks bind the sets to this instance for its whole lifetime.
		/// </summary>
		public RequisitionsSetup()
		{
			// The EntitySet calls attach_RequisitionsSetupReceiptAllUsers when an item is added
			// and detach_RequisitionsSetupReceiptAllUsers when one is removed.
			this._RequisitionsSetupReceiptAllUsers = new EntitySet<RequisitionsSetupReceiptAllUser>(new Action<RequisitionsSetupReceiptAllUser>(this.attach_RequisitionsSetupReceiptAllUsers), new Action<RequisitionsSetupReceiptAllUser>(this.detach_RequisitionsSetupReceiptAllUsers));
			this._RequisitionsSetupBudgets = new EntitySet<RequisitionsSetupBudget>(new Action<RequisitionsSetupBudget>(this.attach_RequisitionsSetupBudgets), new Action<RequisitionsSetupBudget>(this.detach_RequisitionsSetupBudgets));
		}

		/// <summary>
		/// This is the primary key, and the database generates it as an IDENTITY. After an insert
		/// is submitted, AutoSync.OnInsert reads the new value back. For example, a row inserted as
		/// the seventh identity value ends up with setupID 7 here, without the caller assigning it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int setupID
		{
			get
			{
				return this._setupID;
			}
			set
			{
				// Setting the current value again returns at once. No hook or event fires, so the
				// entity is not marked as changed.
				if ((this._setupID != value))
				{
					// The Changing hook sees the new value while the field still holds the old
					// one, so it can compare the two.
					this.OnsetupIDChanging(value);
					this.SendPropertyChanging();
					this._setupID = value;
					// The string passed here must match the property name exactly, because
					// PropertyChanged listeners match on it. If the property is renamed, this
					// literal must be changed with it.
					this.SendPropertyChanged("setupID");
					this.OnsetupIDChanged();
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so loading a row never yields null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayDescription", DbType="Bit NOT NULL")]
		public bool DisplayDescription
		{
			get
			{
				return this._DisplayDescription;
			}
			set
			{
				// Worked case: if the field is false and true is assigned, the full sequence runs
				// once. Assigning true a second time does nothing.
				if ((this._DisplayDescription != value))
				{
					this.OnDisplayDescriptionChanging(value);
					// PropertyChanging is raised before the field is written, so a listener that
					// records original values still sees the old state. Moving this call after the
					// assignment would let a listener capture the new value instead.
					this.SendPropertyChanging();
					this._DisplayDescription = value;
					this.SendPropertyChanged("DisplayDescription");
					this.OnDisplayDescriptionChanged();
				}
			}
		}

		/// <summary>
		/// Same setter sequence as DisplayDescription. The events fire only on an actual change
		/// from false to true or from true to false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayItemNumber", DbType="Bit NOT NULL")]
		public bool DisplayItemNumber
		{
			get
			{
				return this._DisplayItemNumber;
			}
			set
			{
				if ((this._DisplayItemNumber != value))
				{
					this.OnDisplayItemNumberChanging(value);
					this.SendPropertyChanging();
					this._DisplayItemNumber = value;
					this.SendPropertyChanged("DisplayItemNumber");
					this.OnDisplayItemNumberChanged();
				}
			}
		}

		/// <summary>
		/// Only the name passed to the events and the hooks called differ from the other flag
		/// properties. The column mapping and the guard are the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayVendorName", DbType="Bit NOT NULL")]
		public bool DisplayVendorName
		{
			get
			{
				return this._DisplayVendorName;
			}
			set
			{
				if ((this._DisplayVendorName != value))
				{
					this.OnDisplayVendorNameChanging(value);
					this.SendPropertyChanging();
					this._DisplayVendorName = value;
					this.SendPropertyChanged("DisplayVendorName");
					this.OnDisplayVendorNameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayVendorID", DbType="Bit NOT NULL")]
		public bool DisplayVendorID
		{
			get
			{
				return this._DisplayVendorID;
			}
			set
			{
				if ((this._DisplayVendorID != value))
				{
					this.OnDisplayVendorIDChanging(value);
					this.SendPropertyChanging();
					this._DisplayVendorID = value;
					this.SendPropertyChanged("DisplayVendorID");
					this.OnDisplayVendorIDChanged();
				}
			}
		}

		/// <summary>
		/// A bool has two states, so the inequality guard lets at most one change notification
		/// through per flip of the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayRequiredBy", DbType="Bit NOT NULL")]
		public bool DisplayRequiredBy
		{
			get
			{
				return this._DisplayRequiredBy;
			}
			set
			{
				if ((this._DisplayRequiredBy != value))
				{
					this.OnDisplayRequiredByChanging(value);
					this.SendPropertyChanging();
					this._DisplayRequiredBy = value;
					this.SendPropertyChanged("DisplayRequiredBy");
					this.OnDisplayRequiredByChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplaySiteID", DbType="Bit NOT NULL")]
		public bool DisplaySiteID
		{
			get
			{
				return this._DisplaySiteID;
			}
			set
			{
				if ((this._DisplaySiteID != value))
				{
					this.OnDisplaySiteIDChanging(value);
					this.SendPropertyChanging();
					this._DisplaySiteID = value;
					this.SendPropertyChanged("DisplaySiteID");
					this.OnDisplaySiteIDChanged();
				}
			}
		}

		/// <summary>
		/// The Storage name in the attribute must match the field name. LINQ to SQL writes loaded
		/// values straight into that field, so loading a row does not go through this setter and
		/// raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGLCode", DbType="Bit NOT NULL")]
		public bool DisplayGLCode
		{
			get
			{
				return this._DisplayGLCode;
			}
			set
			{
				if ((this._DisplayGLCode != value))
				{
					this.OnDisplayGLCodeChanging(value);
					this.SendPropertyChanging();
					this._DisplayGLCode = value;
					this.SendPropertyChanged("DisplayGLCode");
					this.OnDisplayGLCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGLDesc", DbType="Bit NOT NULL")]
		public bool DisplayGLDesc
		{
			get
			{
				return this._DisplayGLDesc;
			}
			set
			{
				if ((this._DisplayGLDesc != value))
				{
					this.OnDisplayGLDescChanging(value);
					this.SendPropertyChanging();
					this._DisplayGLDesc = value;
					this.SendPropertyChanged("DisplayGLDesc");
					this.OnDisplayGLDescChanged();
				}
			}
		}

		/// <summary>
		/// No range check applies here. Any bool is valid, and the database column accepts only 0
		/// or 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayProjectNumber", DbType="Bit NOT NULL")]
		public bool DisplayProjectNumber
		{
			get
			{
				return this._DisplayProjectNumber;
			}
			set
			{
				if ((this._DisplayProjectNumber != value))
				{
					this.OnDisplayProjectNumberChanging(value);
					this.SendPropertyChanging();
					this._DisplayProjectNumber = value;
					this.SendPropertyChanged("DisplayProjectNumber");
					this.OnDisplayProjectNumberChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayProjectName", DbType="Bit NOT NULL")]
		public bool DisplayProjectName
		{
			get
			{
				return this._DisplayProjectName;
			}
			set
			{
				if ((this._DisplayProjectName != value))
				{
					this.OnDisplayProjectNameChanging(value);
					this.SendPropertyChanging();
					this._DisplayProjectName = value;
					this.SendPropertyChanged("DisplayProjectName");
					this.OnDisplayProjectNameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCostCategory", DbType="Bit NOT NULL")]
		public bool DisplayCostCategory
		{
			get
			{
				return this._DisplayCostCategory;
			}
			set
			{
				if ((this._DisplayCostCategory != value))
				{
					this.OnDisplayCostCategoryChanging(value);
					this.SendPropertyChanging();
					this._DisplayCostCategory = value;
					this.SendPropertyChanged("DisplayCostCategory");
					this.OnDisplayCostCategoryChanged();
				}
			}
		}

		/// <summary>
		/// Within the setter, the Changing hook runs first and the Changed hook runs last, around
		/// the two events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCurrency", DbType="Bit NOT NULL")]
		public bool DisplayCurrency
		{
			get
			{
				return this._DisplayCurrency;
			}
			set
			{
				if ((this._DisplayCurrency != value))
				{
					this.OnDisplayCurrencyChanging(value);
					this.SendPropertyChanging();
					this._DisplayCurrency = value;
					this.SendPropertyChanged("DisplayCurrency");
					this.OnDisplayCurrencyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayQuantity", DbType="Bit NOT NULL")]
		public bool DisplayQuantity
		{
			get
			{
				return this._DisplayQuantity;
			}
			set
			{
				if ((this._DisplayQuantity != value))
				{
					this.OnDisplayQuantityChanging(value);
					this.SendPropertyChanging();
					this._DisplayQuantity = value;
					this.SendPropertyChanged("DisplayQuantity");
					this.OnDisplayQuantityChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayUnitOfMeasure", DbType="Bit NOT NULL")]
		public bool DisplayUnitOfMeasure
		{
			get
			{
				return this._DisplayUnitOfMeasure;
			}
			set
			{
				if ((this._DisplayUnitOfMeasure != value))
				{
					this.OnDisplayUnitOfMeasureChanging(value);
					this.SendPropertyChanging();
					this._DisplayUnitOfMeasure = value;
					this.SendPropertyChanged("DisplayUnitOfMeasure");
					this.OnDisplayUnitOfMeasureChanged();
				}
			}
		}

		/// <summary>
		/// The PropertyChanging event here carries the shared empty-name args, while
		/// PropertyChanged names "DisplayUnitPrice".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayUnitPrice", DbType="Bit NOT NULL")]
		public bool DisplayUnitPrice
		{
			get
			{
				return this._DisplayUnitPrice;
			}
			set
			{
				if ((this._DisplayUnitPrice != value))
				{
					this.OnDisplayUnitPriceChanging(value);
					this.SendPropertyChanging();
					this._DisplayUnitPrice = value;
					this.SendPropertyChanged("DisplayUnitPrice");
					this.OnDisplayUnitPriceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayTotalPrice", DbType="Bit NOT NULL")]
		public bool DisplayTotalPrice
		{
			get
			{
				return this._DisplayTotalPrice;
			}
			set
			{
				if ((this._DisplayTotalPrice != value))
				{
					this.OnDisplayTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._DisplayTotalPrice = value;
					this.SendPropertyChanged("DisplayTotalPrice");
					this.OnDisplayTotalPriceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayBudgetAmount", DbType="Bit NOT NULL")]
		public bool DisplayBudgetAmount
		{
			get
			{
				return this._DisplayBudgetAmount;
			}
			set
			{
				if ((this._DisplayBudgetAmount != value))
				{
					this.OnDisplayBudgetAmountChanging(value);
					this.SendPropertyChanging();
					this._DisplayBudgetAmount = value;
					this.SendPropertyChanged("DisplayBudgetAmount");
					this.OnDisplayBudgetAmountChanged();
				}
			}
		}

		/// <summary>
		/// This is the last of the Display flags. Each of them has a matching Label string column
		/// further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayTaxAmount", DbType="Bit NOT NULL")]
		public bool DisplayTaxAmount
		{
			get
			{
				return this._DisplayTaxAmount;
			}
			set
			{
				if ((this._DisplayTaxAmount != value))
				{
					this.OnDisplayTaxAmountChanging(value);
					this.SendPropertyChanging();
					this._DisplayTaxAmount = value;
					this.SendPropertyChanged("DisplayTaxAmount");
					this.OnDisplayTaxAmountChanged();
				}
			}
		}

		/// <summary>
		/// The setter pattern is unchanged. Nothing in this class ties this flag to
		/// BudgetOverrideActive, so each can be set independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetCheckActive", DbType="Bit NOT NULL")]
		public bool BudgetCheckActive
		{
			get
			{
				return this._BudgetCheckActive;
			}
			set
			{
				if ((this._BudgetCheckActive != value))
				{
					this.OnBudgetCheckActiveChanging(value);
					this.SendPropertyChanging();
					this._BudgetCheckActive = value;
					this.SendPropertyChanged("BudgetCheckActive");
					this.OnBudgetCheckActiveChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetOverrideActive", DbType="Bit NOT NULL")]
		public bool BudgetOverrideActive
		{
			get
			{
				return this._BudgetOverrideActive;
			}
			set
			{
				if ((this._BudgetOverrideActive != value))
				{
					this.OnBudgetOverrideActiveChanging(value);
					this.SendPropertyChanging();
					this._BudgetOverrideActive = value;
					this.SendPropertyChanged("BudgetOverrideActive");
					this.OnBudgetOverrideActiveChanged();
				}
			}
		}

		/// <summary>
		/// This value is stored and reported only. Nothing in this class acts on it when it
		/// changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoEmailPOToVendor", DbType="Bit NOT NULL")]
		public bool AutoEmailPOToVendor
		{
			get
			{
				return this._AutoEmailPOToVendor;
			}
			set
			{
				if ((this._AutoEmailPOToVendor != value))
				{
					this.OnAutoEmailPOToVendorChanging(value);
					this.SendPropertyChanging();
					this._AutoEmailPOToVendor = value;
					this.SendPropertyChanged("AutoEmailPOToVendor");
					this.OnAutoEmailPOToVendorChanged();
				}
			}
		}

		/// <summary>
		/// As with the other flags, a change is reported only when the assigned value differs from
		/// the stored one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApproveAllActive", DbType="Bit NOT NULL")]
		public bool ApproveAllActive
		{
			get
			{
				return this._ApproveAllActive;
			}
			set
			{
				if ((this._ApproveAllActive != value))
				{
					this.OnApproveAllActiveChanging(value);
					this.SendPropertyChanging();
					this._ApproveAllActive = value;
					this.SendPropertyChanged("ApproveAllActive");
					this.OnApproveAllActiveChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiveAllActive", DbType="Bit NOT NULL")]
		public bool ReceiveAllActive
		{
			get
			{
				return this._ReceiveAllActive;
			}
			set
			{
				if ((this._ReceiveAllActive != value))
				{
					this.OnReceiveAllActiveChanging(value);
					this.SendPropertyChanging();
					this._ReceiveAllActive = value;
					this.SendPropertyChanged("ReceiveAllActive");
					this.OnReceiveAllActiveChanged();
				}
			}
		}

		/// <summary>
		/// The nullable VarChar(50) maps to a string that may be null. The 50-character limit
		/// exists only in the column mapping, and this setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelDescription", DbType="VarChar(50)")]
		public string LabelDescription
		{
			get
			{
				return this._LabelDescription;
			}
			set
			{
				// For strings, != compares contents, not references. Assigning a different string
				// object with the same text is treated as no change. Null and the empty string are
				// different values, so replacing null with "" raises both events.
				if ((this._LabelDescription != value))
				{
					this.OnLabelDescriptionChanging(value);
					this.SendPropertyChanging();
					this._LabelDescription = value;
					this.SendPropertyChanged("LabelDescription");
					this.OnLabelDescriptionChanged();
				}
			}
		}

		/// <summary>
		/// Worked case: if the label is "Item" and "Item" is assigned, nothing fires. Assigning
		/// "Part" fires PropertyChanging, stores "Part", then fires PropertyChanged with
		/// "LabelItemNumber".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelItemNumber", DbType="VarChar(50)")]
		public string LabelItemNumber
		{
			get
			{
				return this._LabelItemNumber;
			}
			set
			{
				if ((this._LabelItemNumber != value))
				{
					this.OnLabelItemNumberChanging(value);
					this.SendPropertyChanging();
					this._LabelItemNumber = value;
					this.SendPropertyChanged("LabelItemNumber");
					this.OnLabelItemNumberChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelVendorName", DbType="VarChar(50)")]
		public string LabelVendorName
		{
			get
			{
				return this._LabelVendorName;
			}
			set
			{
				if ((this._LabelVendorName != value))
				{
					this.OnLabelVendorNameChanging(value);
					this.SendPropertyChanging();
					this._LabelVendorName = value;
					this.SendPropertyChanged("LabelVendorName");
					this.OnLabelVendorNameChanged();
				}
			}
		}

		/// <summary>
		/// Assigning null is allowed and is treated as a change whenever the current value is
		/// non-null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelVendorID", DbType="VarChar(50)")]
		public string LabelVendorID
		{
			get
			{
				return this._LabelVendorID;
			}
			set
			{
				if ((this._LabelVendorID != value))
				{
					this.OnLabelVendorIDChanging(value);
					this.SendPropertyChanging();
					this._LabelVendorID = value;
					this.SendPropertyChanged("LabelVendorID");
					this.OnLabelVendorIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelRequiredBy", DbType="VarChar(50)")]
		public string LabelRequiredBy
		{
			get
			{
				return this._LabelRequiredBy;
			}
			set
			{
				if ((this._LabelRequiredBy != value))
				{
					this.OnLabelRequiredByChanging(value);
					this.SendPropertyChanging();
					this._LabelRequiredBy = value;
					this.SendPropertyChanged("LabelRequiredBy");
					this.OnLabelRequiredByChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelSiteID", DbType="VarChar(50)")]
		public string LabelSiteID
		{
			get
			{
				return this._LabelSiteID;
			}
			set
			{
				if ((this._LabelSiteID != value))
				{
					this.OnLabelSiteIDChanging(value);
					this.SendPropertyChanging();
					this._LabelSiteID = value;
					this.SendPropertyChanged("LabelSiteID");
					this.OnLabelSiteIDChanged();
				}
			}
		}

		/// <summary>
		/// The hooks receive the raw string, which may be null, so any hook body must handle null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelGLCode", DbType="VarChar(50)")]
		public string LabelGLCode
		{
			get
			{
				return this._LabelGLCode;
			}
			set
			{
				if ((this._LabelGLCode != value))
				{
					this.OnLabelGLCodeChanging(value);
					this.SendPropertyChanging();
					this._LabelGLCode = value;
					this.SendPropertyChanged("LabelGLCode");
					this.OnLabelGLCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelGLDesc", DbType="VarChar(50)")]
		public string LabelGLDesc
		{
			get
			{
				return this._LabelGLDesc;
			}
			set
			{
				if ((this._LabelGLDesc != value))
				{
					this.OnLabelGLDescChanging(value);
					this.SendPropertyChanging();
					this._LabelGLDesc = value;
					this.SendPropertyChanged("LabelGLDesc");
					this.OnLabelGLDescChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelProjectNumber", DbType="VarChar(50)")]
		public string LabelProjectNumber
		{
			get
			{
				return this._LabelProjectNumber;
			}
			set
			{
				if ((this._LabelProjectNumber != value))
				{
					this.OnLabelProjectNumberChanging(value);
					this.SendPropertyChanging();
					this._LabelProjectNumber = value;
					this.SendPropertyChanged("LabelProjectNumber");
					this.OnLabelProjectNumberChanged();
				}
			}
		}

		/// <summary>
		/// This property follows the same string setter sequence as the other label properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelProjectName", DbType="VarChar(50)")]
		public string LabelProjectName
		{
			get
			{
				return this._LabelProjectName;
			}
			set
			{
				if ((this._LabelProjectName != value))
				{
					this.OnLabelProjectNameChanging(value);
					this.SendPropertyChanging();
					this._LabelProjectName = value;
					this.SendPropertyChanged("LabelProjectName");
					this.OnLabelProjectNameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelCostCategory", DbType="VarChar(50)")]
		public string LabelCostCategory
		{
			get
			{
				return this._LabelCostCategory;
			}
			set
			{
				if ((this._LabelCostCategory != value))
				{
					this.OnLabelCostCategoryChanging(value);
					this.SendPropertyChanging();
					this._LabelCostCategory = value;
					this.SendPropertyChanged("LabelCostCategory");
					this.OnLabelCostCategoryChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelCurrency", DbType="VarChar(50)")]
		public string LabelCurrency
		{
			get
			{
				return this._LabelCurrency;
			}
			set
			{
				if ((this._LabelCurrency != value))
				{
					this.OnLabelCurrencyChanging(value);
					this.SendPropertyChanging();
					this._LabelCurrency = value;
					this.SendPropertyChanged("LabelCurrency");
					this.OnLabelCurrencyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelQuantity", DbType="VarChar(50)")]
		public string LabelQuantity
		{
			get
			{
				return this._LabelQuantity;
			}
			set
			{
				if ((this._LabelQuantity != value))
				{
					this.OnLabelQuantityChanging(value);
					this.SendPropertyChanging();
					this._LabelQuantity = value;
					this.SendPropertyChanged("LabelQuantity");
					this.OnLabelQuantityChanged();
				}
			}
		}

		/// <summary>
		/// The value is stored exactly as given, with no trimming or case folding. " Each" and
		/// "Each" count as different values and both trigger change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelUnitOfMeasure", DbType="VarChar(50)")]
		public string LabelUnitOfMeasure
		{
			get
			{
				return this._LabelUnitOfMeasure;
			}
			set
			{
				if ((this._LabelUnitOfMeasure != value))
				{
					this.OnLabelUnitOfMeasureChanging(value);
					this.SendPropertyChanging();
					this._LabelUnitOfMeasure = value;
					this.SendPropertyChanged("LabelUnitOfMeasure");
					this.OnLabelUnitOfMeasureChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelUnitPrice", DbType="VarChar(50)")]
		public string LabelUnitPrice
		{
			get
			{
				return this._LabelUnitPrice;
			}
			set
			{
				if ((this._LabelUnitPrice != value))
				{
					this.OnLabelUnitPriceChanging(value);
					this.SendPropertyChanging();
					this._LabelUnitPrice = value;
					this.SendPropertyChanged("LabelUnitPrice");
					this.OnLabelUnitPriceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelTotalPrice", DbType="VarChar(50)")]
		public string LabelTotalPrice
		{
			get
			{
				return this._LabelTotalPrice;
			}
			set
			{
				if ((this._LabelTotalPrice != value))
				{
					this.OnLabelTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._LabelTotalPrice = value;
					this.SendPropertyChanged("LabelTotalPrice");
					this.OnLabelTotalPriceChanged();
				}
			}
		}

		/// <summary>
		/// Clearing this label to null is recorded as a change and is written back as a database
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelBudgetAmount", DbType="VarChar(50)")]
		public string LabelBudgetAmount
		{
			get
			{
				return this._LabelBudgetAmount;
			}
			set
			{
				if ((this._LabelBudgetAmount != value))
				{
					this.OnLabelBudgetAmountChanging(value);
					this.SendPropertyChanging();
					this._LabelBudgetAmount = value;
					this.SendPropertyChanged("LabelBudgetAmount");
					this.OnLabelBudgetAmountChanged();
				}
			}
		}

		/// <summary>
		/// This is the last label column. Its storage, hooks and event name follow the same pattern
		/// as the other labels.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelTaxAmount", DbType="VarChar(50)")]
		public string LabelTaxAmount
		{
			get
			{
				return this._LabelTaxAmount;
			}
			set
			{
				if ((this._LabelTaxAmount != value))
				{
					this.OnLabelTaxAmountChanging(value);
					this.SendPropertyChanging();
					this._LabelTaxAmount = value;
					this.SendPropertyChanged("LabelTaxAmount");
					this.OnLabelTaxAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// This column is mapped as Bit NOT NULL after the labels. It has the same false default
		/// and the same guarded setter as the earlier flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseItemStandardCost", DbType="Bit NOT NULL")]
		public bool UseItemStandardCost
		{
			get
			{
				return this._UseItemStandardCost;
			}
			set
			{
				if ((this._UseItemStandardCost != value))
				{
					this.OnUseItemStandardCostChanging(value);
					this.SendPropertyChanging();
					this._UseItemStandardCost = value;
					this.SendPropertyChanged("UseItemStandardCost");
					this.OnUseItemStandardCostChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class makes this flag depend on UseItemStandardCost. Any combination of
		/// the two can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowCostOverride", DbType="Bit NOT NULL")]
		public bool AllowCostOverride
		{
			get
			{
				return this._AllowCostOverride;
			}
			set
			{
				if ((this._AllowCostOverride != value))
				{
					this.OnAllowCostOverrideChanging(value);
					this.SendPropertyChanging();
					this._AllowCostOverride = value;
					this.SendPropertyChanged("AllowCostOverride");
					this.OnAllowCostOverrideChanged();
				}
			}
		}

		/// <summary>
		/// Children are matched when their setupID equals this entity's setupID. Until an insert
		/// assigns the identity value, that key is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionsSetup_RequisitionsSetupReceiptAllUser", Storage="_RequisitionsSetupReceiptAllUsers", ThisKey="setupID", OtherKey="setupID")]
		public EntitySet<RequisitionsSetupReceiptAllUser> RequisitionsSetupReceiptAllUsers
		{
			get
			{
				return this._RequisitionsSetupReceiptAllUsers;
			}
			set
			{
				// The setter copies the supplied items into the existing set rather than replacing
				// the set object. The attach and detach callbacks therefore stay wired, and they
				// fire for items that are added or removed.
				this._RequisitionsSetupReceiptAllUsers.Assign(value);
			}
		}

		/// <summary>
		/// This collection has the same key pairing and the same Assign behaviour as the receipt
		/// collection above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionsSetup_RequisitionsSetupBudget", Storage="_RequisitionsSetupBudgets", ThisKey="setupID", OtherKey="setupID")]
		public EntitySet<RequisitionsSetupBudget> RequisitionsSetupBudgets
		{
			get
			{
				return this._RequisitionsSetupBudgets;
			}
			set
			{
				// Assigning a sequence makes the set contain exactly those items. Budgets that are
				// no longer in the sequence go through detach_RequisitionsSetupBudgets.
				this._RequisitionsSetupBudgets.Assign(value);
			}
		}

		/// <summary>
		/// Raised before a column field changes, always with an empty property name taken from the
		/// shared args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a column field changes, with the property's own name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by every column setter and by all four attach and detach callbacks. Any override
		/// must still raise the event before the caller writes its change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event is null, and the notification is skipped rather than
			// throwing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike PropertyChanging, this allocates fresh args on each call so listeners receive the
		/// specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a receipt-user entity is added to the set. It raises PropertyChanging on this
		/// parent first, then points the child back at this parent so the child's own reference
		/// matches the collection.
		/// </summary>
		private void attach_RequisitionsSetupReceiptAllUsers(RequisitionsSetupReceiptAllUser entity)
		{
			this.SendPropertyChanging();
			// Setting the child's reference completes the pairing from the child's side, so the
			// link is consistent whichever end a caller reads.
			entity.RequisitionsSetup = this;
		}

		/// <summary>
		/// Runs when a receipt-user entity is removed from the set. It clears the child's
		/// back-reference so the child no longer points at this setup.
		/// </summary>
		private void detach_RequisitionsSetupReceiptAllUsers(RequisitionsSetupReceiptAllUser entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionsSetup = null;
		}

		/// <summary>
		/// This callback works like the receipt-user attach but for budget children. It raises the
		/// parent's change notice, then sets the budget's reference to this instance.
		/// </summary>
		private void attach_RequisitionsSetupBudgets(RequisitionsSetupBudget entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionsSetup = this;
		}

		/// <summary>
		/// Clearing the budget's reference to null leaves it without a parent setup. What happens
		/// to that orphan on submit depends on the RequisitionsSetupBudget mapping.
		/// </summary>
		private void detach_RequisitionsSetupBudgets(RequisitionsSetupBudget entity)
		{
			this.SendPropertyChanging();
			entity.RequisitionsSetup = null;
		}
	}
}
