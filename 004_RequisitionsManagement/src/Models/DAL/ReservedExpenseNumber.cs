/*
 * Maps dbo.eDM_ReservedExpenseNumbers rows, each pairing an expense ID with a user ID, and the two
 * columns together form the primary key. Setters skip equal values. Otherwise they run the
 * Changing hook, PropertyChanging, the write, PropertyChanged and the Changed hook, which lets
 * LINQ to SQL track edits.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ReservedExpenseNumbers")]
	public partial class ReservedExpenseNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private string _USERID;

    public ReservedExpenseNumber()
    {
      OnCreated();
    }
		
		/// <summary>
		/// Because the key is composite, the same eDM_Expense_ID may appear for two users, for
		/// example (E1, U1) and (E1, U2), but any one pair can occur only once.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Expense_ID
		{
			get
			{
				return this._eDM_Expense_ID;
			}
			set
			{
				// String != compares by value, so assigning an equal string raises no events.
				if ((this._eDM_Expense_ID != value))
				{
					this.OneDM_Expense_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
					this.OneDM_Expense_IDChanged();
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
					this.OneUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OneUSERIDChanged();
				}
			}
		}

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is raised with the shared empty-name args before any field write, and nothing
		/// happens when no listener is attached.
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

    #region Extensibility Method Definitions
    partial void OneDM_Expense_IDChanging(string value);
    partial void OneDM_Expense_IDChanged();
    partial void OneUSERIDChanging(string value);
    partial void OneUSERIDChanged();
    partial void OnCreated();
    #endregion
  }
}
