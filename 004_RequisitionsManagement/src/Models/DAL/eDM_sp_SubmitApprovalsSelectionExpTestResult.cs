/*
 * Carries one row pairing an ExpenseID string with a SmallInt Unapproved value, both filled by
 * LINQ to SQL through their Storage fields.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_SubmitApprovalsSelectionExpTestResult
	{
		
		private string _ExpenseID;
		
		private short _Unapproved;
		
		public eDM_sp_SubmitApprovalsSelectionExpTestResult()
		{
		}
		
		/// <summary>
		/// The column has no NOT NULL, so ExpenseID may be null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseID", DbType="VarChar(21)")]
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
		
		/// <summary>
		/// SmallInt maps to short, giving a range of -32768 to 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unapproved", DbType="SmallInt NOT NULL")]
		public short Unapproved
		{
			get
			{
				return this._Unapproved;
			}
			set
			{
				if ((this._Unapproved != value))
				{
					this._Unapproved = value;
				}
			}
		}
	}
}
