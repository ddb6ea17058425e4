/*
 * Maps rows of the dbo.eDMExpenseApprovalsStatuses table to objects that hold a numeric status ID
 * and a status name of at most 14 characters, for reading through LINQ to SQL.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMExpenseApprovalsStatuses")]
	public partial class ExpApprovalStatus
	{
		
		/// <summary>
		/// No member is marked IsPrimaryKey, so LINQ to SQL cannot insert, update or delete these
		/// rows through SubmitChanges.
		/// </summary>
		private int _ExpenseApprovalStatusID;
		
		private string _ExpenseApprovalStatusName;

    public ExpApprovalStatus()
    {
      OnCreated();
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseApprovalStatusID", DbType="Int NOT NULL")]
		public int ExpenseApprovalStatusID
		{
			get
			{
				return this._ExpenseApprovalStatusID;
			}
			set
			{
				// An equal value skips the hooks. The class raises no change events because it
				// implements neither notification interface.
				if ((this._ExpenseApprovalStatusID != value))
				{
					this.OneExpenseApprovalStatusIDChanging(value);
					this._ExpenseApprovalStatusID = value;
					this.OneExpenseApprovalStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseApprovalStatusName", DbType="VarChar(14) NOT NULL", CanBeNull=false)]
		public string ExpenseApprovalStatusName
		{
			get
			{
				return this._ExpenseApprovalStatusName;
			}
			set
			{
				if ((this._ExpenseApprovalStatusName != value))
				{
					this.OnExpenseApprovalStatusNameChanging(value);
					this._ExpenseApprovalStatusName = value;
					this.OnExpenseApprovalStatusNameChanged();
				}
			}
		}

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OneExpenseApprovalStatusIDChanging(int value);
    partial void OneExpenseApprovalStatusIDChanged();
    partial void OnExpenseApprovalStatusNameChanging(string value);
    partial void OnExpenseApprovalStatusNameChanged();
    #endregion
	}
}
