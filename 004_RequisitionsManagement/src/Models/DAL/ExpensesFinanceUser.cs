/*
 * Maps dbo.eDM_ExpensesFinanceUsers rows, each pairing a user ID with an ExpensesSetup row and
 * keyed on both columns together. The setupID column and the ExpensesSetup reference are kept in
 * step. Assigning the reference copies its setupID and updates the ExpensesFinanceUsers
 * collections of the old and new parents. Each setter raises PropertyChanging before the write and
 * PropertyChanged after it, and LINQ to SQL uses these events for change tracking.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpensesFinanceUsers")]
	public partial class ExpensesFinanceUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event, so listeners learn only that something is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _setupID;
		
		private string _USERID;

    private EntityRef<ExpensesSetup> _ExpensesSetup;

    public ExpensesFinanceUser()
    {
      this._ExpensesSetup = default(EntityRef<ExpensesSetup>);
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
					// Once the ExpensesSetup reference is loaded or assigned, the key can change
					// only through that property, and changing it here throws.
					if (this._ExpensesSetup.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpensesSetup_ExpensesFinanceUser", Storage="_ExpensesSetup", ThisKey="setupID", OtherKey="setupID", IsForeignKey=true)]
		public ExpensesSetup ExpensesSetup
		{
			get
			{
				return this._ExpensesSetup.Entity;
			}
			set
			{
				ExpensesSetup previousValue = this._ExpensesSetup.Entity;
				// This also runs when the value is unchanged but nothing has been loaded or
				// assigned yet. For example, assigning null to a new object marks the reference as
				// assigned and sets setupID to 0.
				if (((previousValue != value) 
							|| (this._ExpensesSetup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so the old parent's collection
						// and this reference agree while the removal runs.
						this._ExpensesSetup.Entity = null;
						previousValue.ExpensesFinanceUsers.Remove(this);
					}
					this._ExpensesSetup.Entity = value;
					if ((value != null))
					{
						value.ExpensesFinanceUsers.Add(this);
						// The field is written directly because the setupID setter would throw now
						// that the reference holds a value. Only the ExpensesSetup change is
						// announced.
						this._setupID = value.setupID;
					}
					else
					{
						this._setupID = default(int);
					}
					this.SendPropertyChanged("ExpensesSetup");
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

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnsetupIDChanging(int value);
    partial void OnsetupIDChanged();
    partial void OnUSERIDChanging(string value);
    partial void OnUSERIDChanged();
    #endregion
  }
}
