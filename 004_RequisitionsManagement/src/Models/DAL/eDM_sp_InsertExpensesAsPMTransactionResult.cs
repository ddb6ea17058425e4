/*
 * Carries one row of a three-column LINQ to SQL result pairing an ExpenseID with an integer
 * ErrorCode and a short ErrorDesc text, all declared NOT NULL.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_InsertExpensesAsPMTransactionResult
	{
		
		private string _ExpenseID;
		
		private int _ErrorCode;
		
		private string _ErrorDesc;
		
		public eDM_sp_InsertExpensesAsPMTransactionResult()
		{
		}
		
		/// <summary>
		/// VarChar(7) is far narrower than the 21-character expense IDs in the other result types
		/// here, so at most seven characters arrive.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseID", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string ExpenseID
		{
			get
			{
				return this._ExpenseID;
			}
			set
			{
				if ((this._ExpenseID != value))
				{
					this._ExpenseID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorCode", DbType="Int NOT NULL")]
		public int ErrorCode
		{
			get
			{
				return this._ErrorCode;
			}
			set
			{
				if ((this._ErrorCode != value))
				{
					this._ErrorCode = value;
				}
			}
		}
		
		/// <summary>
		/// Holds at most 18 characters and is never null once a row is mapped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorDesc", DbType="VarChar(18) NOT NULL", CanBeNull=false)]
		public string ErrorDesc
		{
			get
			{
				return this._ErrorDesc;
			}
			set
			{
				if ((this._ErrorDesc != value))
				{
					this._ErrorDesc = value;
				}
			}
		}
	}
}
