/*
 * Maps each row of dbo.eDM10304 onto an object for LINQ to SQL, holding a sale's extra date and
 * code fields keyed by eDM_Sales_ID, and links it one-to-one to a Sale. Each setter runs the same
 * chain: a partial Changing hook, a PropertyChanging event, the field write, a PropertyChanged
 * event, then a Changed hook. The whole chain is skipped when the value is unchanged. The key and
 * the Sale reference share the _eDM_Sales_ID field, so once Sale is loaded or assigned the key can
 * only change through Sale.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10304")]
	public partial class SaleUDF : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is shared by every PropertyChanging event,
		/// since those events never say which property is about to change, which saves an
		/// allocation per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _DOCTYPE;
		
		private System.Nullable<System.DateTime> _USRDAT01;
		
		private System.Nullable<System.DateTime> _USRDAT02;
		
		private string _USRTAB01;
		
		private string _USRTAB09;
		
		private string _USRTAB03;
		
		private string _USERDEF1;
		
		private string _USERDEF2;
		
		private string _USRDEF03;
		
		private string _USRDEF04;
		
		private string _USRDEF05;
		
		/// <summary>
		/// Holds the linked Sale; its HasLoadedOrAssignedValue flag decides whether the key may
		/// still be written directly.
		/// </summary>
		private EntityRef<Sale> _Sale;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Extension points for another part of this partial class; any left unimplemented are dropped
    /// by the language together with their calls, so the calls in the setters then cost nothing.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OneDM_Sales_IDChanging(string value);
    partial void OneDM_Sales_IDChanged();
    partial void OnDOCTYPEChanging(int value);
    partial void OnDOCTYPEChanged();
    partial void OnUSRDAT01Changing(System.Nullable<System.DateTime> value);
    partial void OnUSRDAT01Changed();
    partial void OnUSRDAT02Changing(System.Nullable<System.DateTime> value);
    partial void OnUSRDAT02Changed();
    partial void OnUSRTAB01Changing(string value);
    partial void OnUSRTAB01Changed();
    partial void OnUSRTAB09Changing(string value);
    partial void OnUSRTAB09Changed();
    partial void OnUSRTAB03Changing(string value);
    partial void OnUSRTAB03Changed();
    partial void OnUSERDEF1Changing(string value);
    partial void OnUSERDEF1Changed();
    partial void OnUSERDEF2Changing(string value);
    partial void OnUSERDEF2Changed();
    partial void OnUSRDEF03Changing(string value);
    partial void OnUSRDEF03Changed();
    partial void OnUSRDEF04Changing(string value);
    partial void OnUSRDEF04Changed();
    partial void OnUSRDEF05Changing(string value);
    partial void OnUSRDEF05Changed();
    #endregion
		
		public SaleUDF()
		{
			// Starts the reference empty, neither loaded nor assigned, so eDM_Sales_ID can be set
			// directly until Sale is touched.
			this._Sale = default(EntityRef<Sale>);
			OnCreated();
		}
		
		/// <summary>
		/// NVarChar(21) primary key that is also the foreign key to Sale.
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
				// Ordinal string comparison; writing the same text raises no events and runs no
				// hooks.
				if ((this._eDM_Sales_ID != value))
				{
					// Once a Sale is attached the key must follow it; changing the key here would
					// leave the two out of step, so it throws instead.
					if (this._Sale.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OneDM_Sales_IDChanging(value);
					// Fires before the write so a listener, such as a DataContext tracking
					// changes, sees the entity while it still holds the old value.
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
					this.OneDM_Sales_IDChanged();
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
					this.OnDOCTYPEChanging(value);
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
					this.OnDOCTYPEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDAT01", DbType="DateTime")]
		public System.Nullable<System.DateTime> USRDAT01
		{
			get
			{
				return this._USRDAT01;
			}
			set
			{
				// Lifted comparison on the nullable: null against null counts as equal, while null
				// against any date counts as a change.
				if ((this._USRDAT01 != value))
				{
					this.OnUSRDAT01Changing(value);
					this.SendPropertyChanging();
					this._USRDAT01 = value;
					this.SendPropertyChanged("USRDAT01");
					this.OnUSRDAT01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDAT02", DbType="DateTime")]
		public System.Nullable<System.DateTime> USRDAT02
		{
			get
			{
				return this._USRDAT02;
			}
			set
			{
				if ((this._USRDAT02 != value))
				{
					this.OnUSRDAT02Changing(value);
					this.SendPropertyChanging();
					this._USRDAT02 = value;
					this.SendPropertyChanged("USRDAT02");
					this.OnUSRDAT02Changed();
				}
			}
		}
		
		/// <summary>
		/// Char(21) is fixed-length, so SQL Server pads stored text with spaces; a value read back
		/// as "A" plus padding differs from "A" here and would be treated as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRTAB01", DbType="Char(21)")]
		public string USRTAB01
		{
			get
			{
				return this._USRTAB01;
			}
			set
			{
				if ((this._USRTAB01 != value))
				{
					this.OnUSRTAB01Changing(value);
					this.SendPropertyChanging();
					this._USRTAB01 = value;
					this.SendPropertyChanged("USRTAB01");
					this.OnUSRTAB01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRTAB09", DbType="Char(21)")]
		public string USRTAB09
		{
			get
			{
				return this._USRTAB09;
			}
			set
			{
				if ((this._USRTAB09 != value))
				{
					this.OnUSRTAB09Changing(value);
					this.SendPropertyChanging();
					this._USRTAB09 = value;
					this.SendPropertyChanged("USRTAB09");
					this.OnUSRTAB09Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRTAB03", DbType="Char(21)")]
		public string USRTAB03
		{
			get
			{
				return this._USRTAB03;
			}
			set
			{
				if ((this._USRTAB03 != value))
				{
					this.OnUSRTAB03Changing(value);
					this.SendPropertyChanging();
					this._USRTAB03 = value;
					this.SendPropertyChanged("USRTAB03");
					this.OnUSRTAB03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF1", DbType="Char(21)")]
		public string USERDEF1
		{
			get
			{
				return this._USERDEF1;
			}
			set
			{
				if ((this._USERDEF1 != value))
				{
					this.OnUSERDEF1Changing(value);
					this.SendPropertyChanging();
					this._USERDEF1 = value;
					this.SendPropertyChanged("USERDEF1");
					this.OnUSERDEF1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF2", DbType="Char(21)")]
		public string USERDEF2
		{
			get
			{
				return this._USERDEF2;
			}
			set
			{
				if ((this._USERDEF2 != value))
				{
					this.OnUSERDEF2Changing(value);
					this.SendPropertyChanging();
					this._USERDEF2 = value;
					this.SendPropertyChanged("USERDEF2");
					this.OnUSERDEF2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDEF03", DbType="Char(21)")]
		public string USRDEF03
		{
			get
			{
				return this._USRDEF03;
			}
			set
			{
				if ((this._USRDEF03 != value))
				{
					this.OnUSRDEF03Changing(value);
					this.SendPropertyChanging();
					this._USRDEF03 = value;
					this.SendPropertyChanged("USRDEF03");
					this.OnUSRDEF03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDEF04", DbType="Char(21)")]
		public string USRDEF04
		{
			get
			{
				return this._USRDEF04;
			}
			set
			{
				if ((this._USRDEF04 != value))
				{
					this.OnUSRDEF04Changing(value);
					this.SendPropertyChanging();
					this._USRDEF04 = value;
					this.SendPropertyChanged("USRDEF04");
					this.OnUSRDEF04Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDEF05", DbType="Char(21)")]
		public string USRDEF05
		{
			get
			{
				return this._USRDEF05;
			}
			set
			{
				if ((this._USRDEF05 != value))
				{
					this.OnUSRDEF05Changing(value);
					this.SendPropertyChanging();
					this._USRDEF05 = value;
					this.SendPropertyChanged("USRDEF05");
					this.OnUSRDEF05Changed();
				}
			}
		}
		
		/// <summary>
		/// One-to-one link on eDM_Sales_ID; with DeleteOnNull, setting Sale to null marks this row
		/// for deletion on submit rather than leaving it without a key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sale_SaleUDF", Storage="_Sale", ThisKey="eDM_Sales_ID", OtherKey="eDM_Sales_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Sale Sale
		{
			get
			{
				return this._Sale.Entity;
			}
			set
			{
				Sale previousValue = this._Sale.Entity;
				// Also runs when the reference was never loaded or assigned, so assigning null to
				// a fresh object still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Sale.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detaches the old Sale on both sides first, so it stops pointing back at this
					// row before the new link forms.
					if ((previousValue != null))
					{
						this._Sale.Entity = null;
						previousValue.SaleUDF = null;
					}
					this._Sale.Entity = value;
					if ((value != null))
					{
						value.SaleUDF = this;
						// Copies the key straight into the field, bypassing the key setter, which
						// would throw now that the reference is assigned; no eDM_Sales_ID events
						// or hooks fire.
						this._eDM_Sales_ID = value.eDM_Sales_ID;
					}
					else
					{
						// With no Sale the key becomes null.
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
				// A new args object is built each time because it carries the property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
