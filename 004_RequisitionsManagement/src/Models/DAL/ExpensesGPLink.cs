/*
 * Maps dbo.eDM_ExpensesGPLink rows, each linking an expense identified by eDM_Expense_ID and
 * Expense_ORD to a GPNo, an ORD, a Destination and an integration timestamp. The class holds
 * columns only and has no associations to other entities. Every setter does nothing when the new
 * value equals the current one. Otherwise it runs, in order, the Changing hook, PropertyChanging,
 * the field write, PropertyChanged and the Changed hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpensesGPLink")]
	public partial class ExpensesGPLink : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging call shares this instance. Its empty name tells listeners only
		/// that some property of this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _Expense_ORD;
		
		private string _GPNo;
		
		private int _ORD;
		
		private int _Destination;
		
		private System.DateTime _IntegrationTimestamp;

    public ExpensesGPLink()
    {
      OnCreated();
    }
		
		/// <summary>
		/// eDM_Expense_ID and Expense_ORD together form the primary key. One expense ID can
		/// therefore have several rows as long as each has a different Expense_ORD, for example (X,
		/// 1) and (X, 2).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Expense_ID
		{
			get
			{
				return this._eDM_Expense_ID;
			}
			set
			{
				if ((this._eDM_Expense_ID != value))
				{
					this.OneDM_Expense_IDChanging(value);
					// This is raised before the field changes so that LINQ to SQL's change tracker
					// can record the original value.
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
					this.OneDM_Expense_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Expense_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Expense_ORD
		{
			get
			{
				return this._Expense_ORD;
			}
			set
			{
				if ((this._Expense_ORD != value))
				{
					this.OneExpense_ORDChanging(value);
					this.SendPropertyChanging();
					this._Expense_ORD = value;
					this.SendPropertyChanged("Expense_ORD");
					this.OneExpense_ORDChanged();
				}
			}
		}
		
		/// <summary>
		/// The 21-character limit comes from the column type, and the setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GPNo", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
		public string GPNo
		{
			get
			{
				return this._GPNo;
			}
			set
			{
				if ((this._GPNo != value))
				{
					this.OnGPNoChanging(value);
					this.SendPropertyChanging();
					this._GPNo = value;
					this.SendPropertyChanged("GPNo");
					this.OnGPNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL")]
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
					this.OneORDChanging(value);
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
					this.OneORDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destination", DbType="Int NOT NULL")]
		public int Destination
		{
			get
			{
				return this._Destination;
			}
			set
			{
				if ((this._Destination != value))
				{
					this.OneDestinationChanging(value);
					this.SendPropertyChanging();
					this._Destination = value;
					this.SendPropertyChanged("Destination");
					this.OneDestinationChanged();
				}
			}
		}
		
		/// <summary>
		/// A new object starts with DateTime.MinValue, which lies outside the SQL Server datetime
		/// range, so this value must be set before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegrationTimestamp", DbType="DateTime NOT NULL")]
		public System.DateTime IntegrationTimestamp
		{
			get
			{
				return this._IntegrationTimestamp;
			}
			set
			{
				if ((this._IntegrationTimestamp != value))
				{
					this.OnIntegrationTimestampChanging(value);
					this.SendPropertyChanging();
					this._IntegrationTimestamp = value;
					this.SendPropertyChanged("IntegrationTimestamp");
					this.OnIntegrationTimestampChanged();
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
    /// <summary>
    /// A partial method with no implementing declaration is removed along with its calls, so these
    /// hooks cost nothing unless another part of the class implements them.
    /// </summary>
    partial void OneDM_Expense_IDChanging(string value);
    partial void OneDM_Expense_IDChanged();
    partial void OneExpense_ORDChanging(int value);
    partial void OneExpense_ORDChanged();
    partial void OnGPNoChanging(string value);
    partial void OnGPNoChanged();
    partial void OneORDChanging(int value);
    partial void OneORDChanged();
    partial void OneDestinationChanging(int value);
    partial void OneDestinationChanged();
    partial void OnIntegrationTimestampChanging(System.DateTime value);
    partial void OnIntegrationTimestampChanged();
    partial void OnCreated();
    #endregion
  }
}
