/*
 * Carries one row with only a non-null eDM_Expense_ID of up to 21 Unicode characters, copied by
 * LINQ to SQL into the Storage field.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_GetQueriedExpensesResult
	{
		
		private string _eDM_Expense_ID;
		
		public eDM_sp_GetQueriedExpensesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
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
					this._eDM_Expense_ID = value;
				}
			}
		}
	}
}
