/*
 * Maps dbo.eDM_RequisitionsBudgets for LINQ to SQL. There is one row per pair of setup (setupID)
 * and company (INTERID), and it may name a BUDGETID. The RequisitionsSetup association is kept
 * consistent with setupID. Assigning the reference copies the setup's key and moves the row
 * between the setups' RequisitionsSetupBudgets collections. Once the reference has been loaded or
 * assigned, setting setupID directly throws, so a maintainer must change the setup through the
 * reference.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// A company whose requisitions are checked against its budget, under one requisitions setup.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_RequisitionsBudgets")]
	public partial class RequisitionsSetupBudget : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared nameless argument serves every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _setupID;
		
		private string _INTERID;
		
		/// <summary>
		/// EntityRef holds the related setup and records whether that setup has been loaded or
		/// assigned; the setter of setupID checks this flag.
		/// </summary>
		private EntityRef<RequisitionsSetup> _RequisitionsSetup;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnsetupIDChanging(int value);
    partial void OnsetupIDChanged();
    partial void OnINTERIDChanging(string value);
    partial void OnINTERIDChanged();
    #endregion
		
		public RequisitionsSetupBudget()
		{
			// The default EntityRef is empty, with nothing loaded or assigned, so a new row may
			// still take setupID directly.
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
					// Once the setup object is present, the association owns the key. Changing
					// setupID alone would leave the two in disagreement, so the setter throws;
					// assign RequisitionsSetup instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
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
					this.OnINTERIDChanging(value);
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
					this.OnINTERIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RequisitionsSetup_RequisitionsSetupBudget", Storage="_RequisitionsSetup", ThisKey="setupID", OtherKey="setupID", IsForeignKey=true)]
		public RequisitionsSetup RequisitionsSetup
		{
			get
			{
				return this._RequisitionsSetup.Entity;
			}
			set
			{
				RequisitionsSetup previousValue = this._RequisitionsSetup.Entity;
				// The body also runs when the same setup is assigned while nothing has been loaded
				// or assigned yet, so that first assignment is always registered.
				if (((previousValue != value) 
							|| (this._RequisitionsSetup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This detaches the row from the old setup. For example, moving a row from
						// setup 1 to setup 2 removes it from setup 1's RequisitionsSetupBudgets
						// here and adds it to setup 2's below.
						this._RequisitionsSetup.Entity = null;
						previousValue.RequisitionsSetupBudgets.Remove(this);
					}
					this._RequisitionsSetup.Entity = value;
					if ((value != null))
					{
						value.RequisitionsSetupBudgets.Add(this);
						// The key is written straight to the field, which bypasses the setupID
						// setter's check and hooks; in the example, setupID becomes 2.
						this._setupID = value.setupID;
					}
					else
					{
						// Clearing the reference resets the key to 0.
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
		
		/// <summary>
		/// Unlike the columns above it, BUDGETID has no partial hooks. It is a nullable Char(15),
		/// which is fixed width, so values read back may be padded with blanks to 15 characters.
		/// </summary>
		private string _BUDGETID;
		
		/// <summary>
		/// The budget the company's requisitions are checked against (RequisitionAdmin's budget selection).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BUDGETID", DbType="Char(15)")]
		public string BUDGETID
		{
			get
			{
				return this._BUDGETID;
			}
			set
			{
				if ((this._BUDGETID != value))
				{
					this.SendPropertyChanging();
					this._BUDGETID = value;
					this.SendPropertyChanged("BUDGETID");
				}
			}
		}
	}
}
