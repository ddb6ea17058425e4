/*
 * Maps the dbo.eDM_SalesSetup table to a LINQ to SQL entity. Its columns are an identity key, Bit
 * flags named Display*, matching VarChar(50) strings named Label*, a few further Bit settings and
 * a fixed-length SaleDocumentID. Every setter first compares the new value with its backing field.
 * Only on a difference does it call the Changing hook with the new value, raise PropertyChanging,
 * store the value, raise PropertyChanged with the property name, and call the Changed hook. No
 * setter validates a value or relates one member to another, and each Display flag is tied to its
 * Label only by name.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_SalesSetup")]
	public partial class SalesSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by all SalesSetup objects and setters, so each PropertyChanging
		/// notice carries an empty property name rather than the member being changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The database fills this on insert. On a new instance it holds 0 until the generated
		/// identity is read back after the insert.
		/// </summary>
		private System.Int32 _setupID;
		
		/// <summary>
		/// Bit NOT NULL columns map to non-nullable bool, so each Display flag starts false on a
		/// new instance and stays false until a setter or a loaded row changes it.
		/// </summary>
		private System.Boolean _DisplayDescription;
		
		private System.Boolean _DisplayItemNumber;
		
		private System.Boolean _DisplayComment;
		
		private System.Boolean _DisplaySiteID;
		
		private System.Boolean _DisplayGLCode;
		
		private System.Boolean _DisplayGLDesc;
		
		private System.Boolean _DisplayProjectNumber;
		
		private System.Boolean _DisplayProjectName;

		private System.Boolean _DisplayCostCategory;
		
		private System.Boolean _DisplayCurrency;
		
		private System.Boolean _DisplayQuantity;
		
		private System.Boolean _DisplayUnitOfMeasure;
		
		private System.Boolean _DisplayUnitPrice;
		
		private System.Boolean _DisplayTotalPrice;
		
		private System.Boolean _DisplayTaxAmount;
		
		/// <summary>
		/// This and ApproveAllActive use the same Bit NOT NULL mapping as the Display flags. This
		/// class only stores them; it does not act on them.
		/// </summary>
		private System.Boolean _AutoEmailSOP;
		
		private System.Boolean _ApproveAllActive;
		
		/// <summary>
		/// Each Label field maps a nullable VarChar(50) column. Null is a valid value and becomes
		/// SQL NULL when saved.
		/// </summary>
		private string _LabelDescription;
		
		private string _LabelItemNumber;
		
		private string _LabelComment;
		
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
		
		private string _LabelTaxAmount;
		
		/// <summary>
		/// Another Bit NOT NULL flag that starts false. It is stored independently of
		/// AllowCostOverride; nothing here links the two.
		/// </summary>
		private System.Boolean _UseItemStandardCost;

		/// <summary>
		/// bool and System.Boolean are the same type, so this field maps and compares exactly like
		/// the other flags.
		/// </summary>
		private bool _AllowCostOverride;
		
		/// <summary>
		/// This is the only string column declared NOT NULL, so it stays null on a new instance
		/// until something assigns it.
		/// </summary>
		private string _SaleDocumentID;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Each Changing hook receives the incoming value while the field still holds the old one;
		/// each Changed hook runs after the store. If another part of the partial class implements
		/// none of them, the declarations and every call to them are removed.
		/// </summary>
		partial void OnCreated();
		partial void OnsetupIDChanging(System.Int32 value);
		partial void OnsetupIDChanged();
		partial void OnDisplayDescriptionChanging(System.Boolean value);
		partial void OnDisplayDescriptionChanged();
		partial void OnDisplayItemNumberChanging(System.Boolean value);
		partial void OnDisplayItemNumberChanged();
		partial void OnDisplayCommentChanging(System.Boolean value);
		partial void OnDisplayCommentChanged();
		partial void OnDisplaySiteIDChanging(System.Boolean value);
		partial void OnDisplaySiteIDChanged();
		partial void OnDisplayGLCodeChanging(System.Boolean value);
		partial void OnDisplayGLCodeChanged();
		partial void OnDisplayGLDescChanging(System.Boolean value);
		partial void OnDisplayGLDescChanged();
		partial void OnDisplayProjectNumberChanging(System.Boolean value);
		partial void OnDisplayProjectNumberChanged();
		partial void OnDisplayProjectNameChanging(System.Boolean value);
		partial void OnDisplayProjectNameChanged();
		partial void OnDisplayCostCategoryChanging(System.Boolean value);
		partial void OnDisplayCostCategoryChanged();
		partial void OnDisplayCurrencyChanging(System.Boolean value);
		partial void OnDisplayCurrencyChanged();
		partial void OnDisplayQuantityChanging(System.Boolean value);
		partial void OnDisplayQuantityChanged();
		partial void OnDisplayUnitOfMeasureChanging(System.Boolean value);
		partial void OnDisplayUnitOfMeasureChanged();
		partial void OnDisplayUnitPriceChanging(System.Boolean value);
		partial void OnDisplayUnitPriceChanged();
		partial void OnDisplayTotalPriceChanging(System.Boolean value);
		partial void OnDisplayTotalPriceChanged();
		partial void OnDisplayTaxAmountChanging(System.Boolean value);
		partial void OnDisplayTaxAmountChanged();
		partial void OnAutoEmailSOPChanging(System.Boolean value);
		partial void OnAutoEmailSOPChanged();
		partial void OnApproveAllActiveChanging(System.Boolean value);
		partial void OnApproveAllActiveChanged();
		partial void OnLabelDescriptionChanging(string value);
		partial void OnLabelDescriptionChanged();
		partial void OnLabelItemNumberChanging(string value);
		partial void OnLabelItemNumberChanged();
		partial void OnLabelCommentChanging(string value);
		partial void OnLabelCommentChanged();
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
		partial void OnLabelTaxAmountChanging(string value);
		partial void OnLabelTaxAmountChanged();
		partial void OnUseItemStandardCostChanging(System.Boolean value);
		partial void OnUseItemStandardCostChanged();
		partial void OnAllowCostOverrideChanging(bool value);
		partial void OnAllowCostOverrideChanged();
		partial void OnSaleDocumentIDChanging(string value);
		partial void OnSaleDocumentIDChanged();
		#endregion
		
		/// <summary>
		/// OnCreated is the only code run at construction. No field is initialized here, so flags
		/// start false, strings null and setupID 0.
		/// </summary>
		public SalesSetup()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps LINQ to SQL from sending this value on insert. AutoSync.OnInsert
		/// reads the new identity back into _setupID through Storage, so this setter and its events
		/// do not run for that read-back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public System.Int32 setupID
		{
			get
			{
				return this._setupID;
			}
			set
			{
				// Int comparison: a new instance holds 0, so assigning 0 fires nothing, and
				// assigning 5 runs all five steps once.
				if ((this._setupID != value))
				{
					this.OnsetupIDChanging(value);
					this.SendPropertyChanging();
					this._setupID = value;
					this.SendPropertyChanged("setupID");
					this.OnsetupIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL means the stored value is always true or false. A database NULL cannot
		/// arrive here, so no nullable handling is needed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayDescription", DbType="Bit NOT NULL")]
		public System.Boolean DisplayDescription
		{
			get
			{
				return this._DisplayDescription;
			}
			set
			{
				// Bool comparison: setting false on a new instance does nothing. Setting true runs
				// the hooks and events once, and setting true again does nothing.
				if ((this._DisplayDescription != value))
				{
					this.OnDisplayDescriptionChanging(value);
					// Called before the store so a subscribed DataContext can take its copy of the
					// original values while the field still holds false or true as before.
					this.SendPropertyChanging();
					this._DisplayDescription = value;
					// The name string must match the property name exactly, because listeners use
					// it to decide which member changed.
					this.SendPropertyChanged("DisplayDescription");
					this.OnDisplayDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayItemNumber", DbType="Bit NOT NULL")]
		public System.Boolean DisplayItemNumber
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayComment", DbType="Bit NOT NULL")]
		public System.Boolean DisplayComment
		{
			get
			{
				return this._DisplayComment;
			}
			set
			{
				if ((this._DisplayComment != value))
				{
					// If an implemented Changing hook or a PropertyChanging handler throws, the
					// exception leaves the setter before the store, so _DisplayComment keeps its
					// old value.
					this.OnDisplayCommentChanging(value);
					this.SendPropertyChanging();
					this._DisplayComment = value;
					// If a PropertyChanged handler throws, the field already holds the new value,
					// but OnDisplayCommentChanged is skipped.
					this.SendPropertyChanged("DisplayComment");
					this.OnDisplayCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplaySiteID", DbType="Bit NOT NULL")]
		public System.Boolean DisplaySiteID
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
		/// Each flag has its own backing field and events; changing DisplayGLCode does not alter
		/// DisplayGLDesc or any other flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGLCode", DbType="Bit NOT NULL")]
		public System.Boolean DisplayGLCode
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
		public System.Boolean DisplayGLDesc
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayProjectNumber", DbType="Bit NOT NULL")]
		public System.Boolean DisplayProjectNumber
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
		public System.Boolean DisplayProjectName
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
		public System.Boolean DisplayCostCategory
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCurrency", DbType="Bit NOT NULL")]
		public System.Boolean DisplayCurrency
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
		public System.Boolean DisplayQuantity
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
		public System.Boolean DisplayUnitOfMeasure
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayUnitPrice", DbType="Bit NOT NULL")]
		public System.Boolean DisplayUnitPrice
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
		public System.Boolean DisplayTotalPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayTaxAmount", DbType="Bit NOT NULL")]
		public System.Boolean DisplayTaxAmount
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
		/// Stored like every other flag; assigning it only records the setting and notifies
		/// listeners.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoEmailSOP", DbType="Bit NOT NULL")]
		public System.Boolean AutoEmailSOP
		{
			get
			{
				return this._AutoEmailSOP;
			}
			set
			{
				if ((this._AutoEmailSOP != value))
				{
					this.OnAutoEmailSOPChanging(value);
					this.SendPropertyChanging();
					this._AutoEmailSOP = value;
					this.SendPropertyChanged("AutoEmailSOP");
					this.OnAutoEmailSOPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApproveAllActive", DbType="Bit NOT NULL")]
		public System.Boolean ApproveAllActive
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
		
		/// <summary>
		/// The setter accepts any length. A string over 50 characters is held in memory and fails
		/// only when written to the VarChar(50) column.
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
				// String != compares text, so null to "" counts as a change, while "Qty" to "Qty"
				// does not.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelComment", DbType="VarChar(50)")]
		public string LabelComment
		{
			get
			{
				return this._LabelComment;
			}
			set
			{
				if ((this._LabelComment != value))
				{
					this.OnLabelCommentChanging(value);
					this.SendPropertyChanging();
					this._LabelComment = value;
					this.SendPropertyChanged("LabelComment");
					this.OnLabelCommentChanged();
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
		
		/// <summary>
		/// Each Label* string is stored apart from its Display* flag; a label can be set while its
		/// flag is false, and the reverse.
		/// </summary>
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
		/// Same Bit NOT NULL mapping and five-step setter as the Display flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseItemStandardCost", DbType="Bit NOT NULL")]
		public System.Boolean UseItemStandardCost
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
		/// Declared with the bool keyword but otherwise the same as the other flags.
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
		/// Char(15) is fixed length, so the database pads shorter values with trailing spaces. A
		/// value saved as "ABC" reads back as "ABC" plus 12 spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleDocumentID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string SaleDocumentID
		{
			get
			{
				return this._SaleDocumentID;
			}
			set
			{
				// Exact text comparison means assigning the unpadded "ABC" to a loaded,
				// space-padded value counts as a change and raises both events.
				if ((this._SaleDocumentID != value))
				{
					this.OnSaleDocumentIDChanging(value);
					this.SendPropertyChanging();
					this._SaleDocumentID = value;
					this.SendPropertyChanged("SaleDocumentID");
					this.OnSaleDocumentIDChanged();
				}
			}
		}

		/// <summary>
		/// A DataContext subscribes to this event to learn which instances are about to be
		/// modified.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can change how the notice goes out. The null check skips the call
		/// when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Handlers run synchronously inside the setter, before the field is assigned, so
				// they can still read the old value through the getter.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the store, so handlers reading the property see the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument is built for each call because it carries the property name,
				// unlike the shared empty argument used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
